using Solvania.Renvevel.Customization;
using System;

namespace Solvania.Renvevel.Customization
{
    public class RibbonFoldPanel : AbstractRibbonSubPanel
    {
        #region Backing stores

        private RibbonFoldPanelResizeStyle _resizeStyle;
        private RibbonFoldPanelItemSize _defaultSize = RibbonFoldPanelItemSize.Small;
        private RibbonFoldPanelItemSize _minimumSize = RibbonFoldPanelItemSize.Small;
        private RibbonFoldPanelItemSize _maximumSize = RibbonFoldPanelItemSize.Small;
        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonFoldPanel() : base(null)
        {
            _defaultSize = RibbonFoldPanelItemSize.Large;
            _minimumSize = RibbonFoldPanelItemSize.Small;
            _maximumSize = RibbonFoldPanelItemSize.Large;
            _resizeStyle = RibbonFoldPanelResizeStyle.None;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ribbonItem">Parent to which this element belongs.</param>
        public RibbonFoldPanel(RibbonItem ribbonItem) : base(ribbonItem)
        {
            _defaultSize = RibbonFoldPanelItemSize.Large;
            _minimumSize = RibbonFoldPanelItemSize.Small;
            _maximumSize = RibbonFoldPanelItemSize.Large;
            _resizeStyle = RibbonFoldPanelResizeStyle.None;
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
            InitFoldPanleProperties(source);
        }

        /// <summary>
        /// Checks whether the specified RibbonItem may be added as a child of this instance.
        /// </summary>
        /// <param name="itemCandidate">Item to check for valid type.</param>
        /// <returns>true if specified type is valid, otherwise, false.</returns>
        public override bool IsAllowedChildType(RibbonItem itemCandidate)
        {
            // We'll check our child type based on its type since it will do the validation.
            return IsValidChildType(itemCandidate);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Initializes the properties of this instance from the specified source.
        /// </summary>
        /// <param name="source">Instance from which to copy properties.</param>
        private void InitFoldPanleProperties(RibbonItem source)
        {
            RibbonFoldPanel foldPanel = source as RibbonFoldPanel;
            if (foldPanel != null)
            {
                DefaultSize = foldPanel.DefaultSize;
                MinimumSize = foldPanel.MinimumSize;
                MaximumSize = foldPanel.MaximumSize;
                ResizeStyle = foldPanel.ResizeStyle;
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
            InitFoldPanleProperties(element as RibbonItem);
        }

        #region Internal methods

        /// <summary>
        /// Validates the specified minimum, maximum, and default sizes.
        /// </summary>
        /// <param name="minSize">Minimum size</param>
        /// <param name="maxSize">Maximum size.</param>
        /// <param name="defaultSize">Default size.</param>
        /// <returns>true if the sizes are valid; otherwise, false.</returns>
        internal static bool ValidateMinMaxDefaultSize(RibbonFoldPanelItemSize minSize,
                                                            RibbonFoldPanelItemSize maxSize,
                                                            RibbonFoldPanelItemSize defaultSize)
        {
            return ((int)minSize <= (int)defaultSize) && ((int)defaultSize <= (int)maxSize);
        }
        #endregion

        #region Other methods

        /// <summary>
        /// Determines whether specified RibbonItem is valid as a child for a RibbonFoldPanel.
        /// </summary>
        /// <param name="item">Item to check against.</param>
        /// <returns>true for RibbonButton, RibbonCommandButton, RibbonSplitButton, RibbonToggleButton and RibbonDataBoundDropDown,
        /// and false for all other types.</returns>
        public static bool IsValidChildType(RibbonItem item)
        {
            if ((item is RibbonButton) ||
                (item is RibbonCommandButton) ||
                (item is RibbonSplitButton) ||
                (item is RibbonToggleButton) ||
                (item is RibbonDataBoundDropDown)
                )
            {
                return true;
            }

            return false;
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

        #region Public properties

        /// <summary>
        /// Gets or sets the ResizeStyle of this instance.
        /// </summary>
        public RibbonFoldPanelResizeStyle ResizeStyle
        {
            get { return _resizeStyle; }
            set
            {
                if (value == _resizeStyle)
                {
                    return;
                }

                _resizeStyle = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets the DefaultSize of the buttons in this instance.
        /// </summary>
        public RibbonFoldPanelItemSize DefaultSize
        {
            get { return _defaultSize; }
            set
            {
                if (value == _defaultSize)
                {
                    return;
                }

                bool sizesAreValid = ValidateMinMaxDefaultSize(MinimumSize, MaximumSize, value);

                if (!sizesAreValid && !CustomizationSection.IsParsing)
                {
                    throw new InvalidOperationException("DefaultSize must reside within MinimumSize-MaximumSize range");
                }

                if (sizesAreValid)
                {
                    _defaultSize = value;
                    FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the MaximumSize of the buttons in this instance.
        /// </summary>
        public RibbonFoldPanelItemSize MaximumSize
        {
            get { return _maximumSize; }
            set
            {
                if (value == _maximumSize)
                {
                    return;
                }

                bool sizesAreValid = ValidateMinMaxDefaultSize(MinimumSize, value, DefaultSize);

                if (!sizesAreValid && !CustomizationSection.IsParsing)
                {
                    throw new InvalidOperationException("MaximumSize must exceed both DefaultSize and MinimumSize");
                }

                if (sizesAreValid)
                {
                    _maximumSize = value;
                    FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the MinimumSize of the buttons in this instance.
        /// </summary>
        public RibbonFoldPanelItemSize MinimumSize
        {
            get
            {
                return _minimumSize;
            }
            set
            {
                if (value == _minimumSize)
                {
                    return;
                }
                bool sizesAreValid = ValidateMinMaxDefaultSize(value, MaximumSize, DefaultSize);

                if (!sizesAreValid && !CustomizationSection.IsParsing)
                {
                    throw new InvalidOperationException("MinimumSize must be lower than DefaultSize and MaximumSize");
                }

                if (sizesAreValid)
                {
                    _minimumSize = value;
                    FireRevisionChanged();
                }
            }

        }
        #endregion

    }
}
