using Solvania.Renvevel.Customization;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Defines a reference to the source item definition for a RibbonPanel.
    /// </summary>
    public class RibbonPanelSourceReference : RibbonItem
    {
        #region Fields

        private string _panelId;
        private RibbonPanelResizeStyle _resizeStyle;
        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonPanelSourceReference()
            : base(null)
        {
        }

        /// <summary>
        /// Constructor called by parsing code.
        /// </summary>
        /// <param name="tabSource">Parent object to which this instance belongs.</param>
        public RibbonPanelSourceReference(RibbonTabSource tabSource)
            : base(tabSource)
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
            CopyProperties(source);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="source">Instance from which to copy properties from.</param>
        private void CopyProperties(RibbonItem source)
        {
            RibbonPanelSourceReference panelAssociation = source as RibbonPanelSourceReference;

            if (panelAssociation != null)
            {
                PanelId = panelAssociation.PanelId;
                ResizeStyle = panelAssociation.ResizeStyle;
            }
        }
        #endregion

        /// <summary>
        /// Populates the specified property bag.
        /// </summary>
        /// <param name="bag">Property bag to populate.</param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }


        /// <summary>
        /// Replaces the contents of this instance with the contents of the specified element.
        /// </summary>
        /// <param name="element">Element to replace already existing element.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the PanelId associated with the source item.
        /// </summary>
        public string PanelId
        {
            get { return _panelId; }

            set
            {
                if (string.Equals(_panelId, value)) { return; }
                _panelId = value;
                FireRevisionChanged();
            }

        }
        /// <summary>
        /// Gets or sets the ResizeStyle on the panel.
        /// </summary>
        public RibbonPanelResizeStyle ResizeStyle
        {
            get { return _resizeStyle; }

            set
            {
                if (ResizeStyle == value) { return; }

                _resizeStyle = value;
                FireRevisionChanged();
            }
        }

        #endregion

    }
}
