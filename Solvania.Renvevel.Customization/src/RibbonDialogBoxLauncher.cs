using Solvania.Renvevel.Customization;
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class RibbonDialogBoxLauncher : RibbonCommandHolder
    {
        #region Backing Store

        private String _leyTip;
        #endregion

        #region Constructors
        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonDialogBoxLauncher() : base(null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ribbonPanelSource">Parent item to which this object belongs.</param>
        public RibbonDialogBoxLauncher(RibbonPanelSource ribbonPanelSource) : base(ribbonPanelSource)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="source">Instance from which to copy from</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            InitDialogBoxProperties(source);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Initializes the properties of this instance from the specified source.
        /// </summary>
        /// <param name="source">Instance from which to copy properties.</param>
        private void InitDialogBoxProperties(RibbonItem source)
        {
            RibbonDialogBoxLauncher dialogBoxLauncher = source as RibbonDialogBoxLauncher;

            if (dialogBoxLauncher != null)
            {
                KeyTip = dialogBoxLauncher.KeyTip;
            }
        }
        #endregion

        /// <summary>
        /// Replaces the contents of this instance with the contents of the specified element.
        /// </summary>
        /// <param name="element">Element to replace already existing element.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        /// <summary>
        /// Populates the specified property bag.
        /// </summary>
        /// <param name="bag">Property bag to populate.</param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the KeyTip.
        /// </summary>
        public String KeyTip
        {
            get { return _leyTip; }
            set
            {
                if (_leyTip == value)
                {
                    return;
                }
                _leyTip = value;
                FireRevisionChanged();
            }
        }

        #endregion
    }
}
