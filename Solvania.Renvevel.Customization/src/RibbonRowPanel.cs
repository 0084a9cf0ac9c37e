using Solvania.Renvevel.Customization;
using System;

namespace Solvania.Renvevel.Customization
{
    public class RibbonRowPanel : AbstractRibbonSubPanel
    {
        #region Backing stores

        private RibbonRowPanelResizeStyle _resizeStyle;

        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonRowPanel() : base(null)
        {
            _resizeStyle = RibbonRowPanelResizeStyle.None;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ribbonItem">Parent to which this element belongs.</param>
        public RibbonRowPanel(RibbonItem ribbonItem) : base(ribbonItem)
        {
            _resizeStyle = RibbonRowPanelResizeStyle.None;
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
            InitRowPanelProperties(source);
        }

        #region Private methods

        /// <summary>
        /// Initializes the properties of this instance from the specified source.
        /// </summary>
        /// <param name="source">Instance from which to copy properties.</param>
        private void InitRowPanelProperties(RibbonItem source)
        {
            RibbonRowPanel rowPanel = source as RibbonRowPanel;

            if (rowPanel != null)
            {
                ResizeStyle = rowPanel.ResizeStyle;
            }
        }
        #endregion

        /// <summary>
        /// Determines whether specified item is a valid child of this element.
        /// </summary>
        /// <param name="item">The item to test for valid type.</param>
        /// <returns>true if specified item is valid, otherwise, false.</returns>
        public static bool IsValidChildType(RibbonItem item)
        {
            return (item is RibbonRow);
        }
        #endregion

        /// <summary>
        /// Replaces the contents of this instance with the contents of the specified element.
        /// </summary>
        /// <param name="element">Element to replace already existing element.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            InitRowPanelProperties(element as RibbonItem);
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
        /// Gets or sets the ResizeStyle to use when resizing this item.
        /// </summary>
        public RibbonRowPanelResizeStyle ResizeStyle
        {
            get { return _resizeStyle; }
            set
            {
                if (_resizeStyle == value)
                {
                    return;
                }
                _resizeStyle = value;
                FireRevisionChanged();
            }
        }
        #endregion

    }
}
