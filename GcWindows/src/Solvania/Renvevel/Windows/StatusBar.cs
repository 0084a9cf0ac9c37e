/*
 * Wraps a native status-bar pointer that the internal Create factory passes to the constructor,
 * which stores it once; nothing here reassigns it. Panes and TrayItems each build a new collection
 * around that same pointer on every read, so two reads give two separate collection objects over
 * one status bar.
 */
using System;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
    [Wrapper("AcApStatusBar")]
    public sealed class StatusBar
    {
        private unsafe GcApStatusBar* m_pImpObj = null;

        internal static unsafe StatusBar Create(GcApStatusBar* impObj)
        {
            return new StatusBar(impObj);
        }

        /// <summary>
        /// Returns the stored pointer directly, with no UnmanagedObject handle or GC.KeepAlive
        /// involved, unlike the DisposableWrapper-based classes.
        /// </summary>
        internal unsafe GcApStatusBar* GetImpObj()
        {
            return m_pImpObj;
        }


        protected unsafe StatusBar(GcApStatusBar* impObj)
        {
            m_pImpObj = impObj;
        }

        public Solvania.Renvevel.Windows.Window Window => throw new InvalidOperationException();

        public unsafe PaneCollection Panes
        {
            get
            {
                return new PaneCollection(m_pImpObj);
            }
        }
        public unsafe TrayItemCollection TrayItems
        {
            get
            {
                return new TrayItemCollection(m_pImpObj);
            }
        }
    }
}
