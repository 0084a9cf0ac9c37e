using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary> 
    /// Defines a panel for Ribbon buttons.
    /// </summary>
    public abstract class AbstractRibbonSubPanel : RibbonItem, ICustomizationContainer
    {

        #region Backing stores

        /// <summary>
        /// Used to control when this panel shrinks, meaning lower priority panels shrink first.
        /// A RibbonTab can have more space than all of its panels, and so the
        /// panels are resized according to a "resize priority" value.
        /// </summary>
        private int _resizePriority;

        /// <summary>
        /// Used to determine vertical alignment between panels of different sizes.
        /// </summary>
        private Boolean _topJustify;

        private RibbonItemCollection _items;

        #endregion


        #region Constructors

        /// <summary>
        /// Internal Constructor.
        /// </summary>
        internal AbstractRibbonSubPanel() : base(null)
        {
            _items = new RibbonItemCollection(this);
            _resizePriority = 100;
            _topJustify = true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ribbonItem">Parent element to which this.</param>
        public AbstractRibbonSubPanel(RibbonItem ribbonItem) : base(ribbonItem)
        {
            _items = new RibbonItemCollection(this);
            _resizePriority = 100;
            _topJustify = true;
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
            AbstractRibbonSubPanel subPanel = source as AbstractRibbonSubPanel;

            if (subPanel != null)
            {
                InitAbstractRibbonSubPanelProperties(source);

                foreach (RibbonItem item in subPanel.Items)
                {
                    RibbonItem newitem = Activator.CreateInstance(item.GetType(), true) as RibbonItem;
                    if (Parent != null)
                    {
                        newitem.Parent = this;
                    }
                    newitem.CopyFrom(item);
                    Items.Add(newitem);
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Initializes the properties of this instance from the specified source.
        /// </summary>
        /// <param name="source">Instance from which to copy properties.</param>
        private void InitAbstractRibbonSubPanelProperties(RibbonItem source)
        {
            AbstractRibbonSubPanel abstractRibbonPanel = source as AbstractRibbonSubPanel;

            if (abstractRibbonPanel != null)
            {
                TopJustify = abstractRibbonPanel.TopJustify;
                ResizePriority = abstractRibbonPanel.ResizePriority;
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
            InitAbstractRibbonSubPanelProperties(element as RibbonItem);
            Items.Clear();
        }

        #region Internal methods

        /// <summary>
        /// Performs post processing on this element.
        /// </summary>
        /// <param name="parent">Parent element.</param>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
            Items.PostProcessCollection(this);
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
        /// Gets the collection of child items of this container.
        /// </summary>
        public CustomizationCollection ContainerCollection
        {
            get { return Items; }
        }

        /// <summary>
        /// Gets the collection of RibbonItems.
        /// </summary>
        public RibbonItemCollection Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new RibbonItemCollection();
                }
                return _items;
            }
        }

        /// <summary>
        /// Gets or sets the ResizePriority.
        /// </summary>
        public int ResizePriority
        {
            get { return _resizePriority; }
            set
            {
                if (_resizePriority == value)
                {
                    return;
                }

                if (value >= 0 && value <= 1000)
                {
                    _resizePriority = value;
                    this.FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the value which determines the vertical alignment of panels of different sizes.
        /// </summary>
        public Boolean TopJustify
        {
            get { return _topJustify; }
            set
            {
                if (TopJustify == value)
                    return;
                _topJustify = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets a safeBool for accurate serialization
        /// </summary>
        [XmlAttribute("TopJustify")]
        internal SafeBool TopJustifyValue
        {
            get
            {
                if (!_topJustify)
                    return SafeBool.False;

                return SafeBool.True;

            }
            set
            {
                if (value == SafeBool.True)
                    _topJustify = true;
                else
                    _topJustify = false;
            }
        }



        #endregion

    }
}
