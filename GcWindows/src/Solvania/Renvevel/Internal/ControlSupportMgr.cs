/*
 * Holds one process-wide ControlSupportMgr, created eagerly together with its RibbonSupport, and
 * forwards Init and InitForRes to that RibbonSupport. ControlToolTipSupport wraps a
 * ResourceDictionary that is loaded from a URI and read by key.
 */
using System;
using System.Windows;

namespace Solvania.Renvevel.Internal
{
    /// <summary>
    /// 控件支持类
    /// </summary>
    internal class ControlSupportMgr
    {
        private static readonly ControlSupportMgr _instance = new ControlSupportMgr();
        private readonly RibbonSupport _ribbonSupport = new RibbonSupport();

        protected ControlSupportMgr()
        {
        }

        public static ControlSupportMgr Instance
        {
            get { return _instance; }
        }

        public RibbonSupport RibbonSupport
        {
            get { return _ribbonSupport; }
        }

        public bool Init()
        {
            return _ribbonSupport.Init();
        }
        public void InitForRes()
        {
            _ribbonSupport.InitForRes();
        }
    }
    /// <summary>
    /// 提示类
    /// </summary>
    internal class ControlToolTipSupport
    {
        /// <summary>
        /// Starts with an empty dictionary; Init fills it from a source URI.
        /// </summary>
        private ResourceDictionary _controlToolTipSuports = new ResourceDictionary();
        public object this[string key]
        {
            get { return _controlToolTipSuports[key]; }
        }
        public bool Init(Uri uri)
        {
            if (_controlToolTipSuports == null)
            {
                _controlToolTipSuports = new ResourceDictionary();
            }
            // Assigning Source loads the dictionary from the URI, so a load failure surfaces from
            // this call.
            _controlToolTipSuports.Source = uri;
            return _controlToolTipSuports != null;
        }
    }
}
