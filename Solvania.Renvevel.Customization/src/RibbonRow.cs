using Solvania.Renvevel.Customization;
using System;
using System.Collections;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class RibbonRow : RibbonItem, ICustomizationContainer
    {
        #region Backing stores
        private RibbonItemCollection _items;

        #endregion

        /// <summary>
        /// Constructor. This member is not meant to be called from your code.
        /// </summary>
        [Obsolete("This constructor is for internal use only and may not be available in a later release.")]
        public RibbonRow() : base(null)
        {
            _items = new RibbonItemCollection(this);
        }

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ribbonItem">The parent to which this element belongs.</param>
        public RibbonRow(RibbonItem ribbonItem) : base(ribbonItem)
        {
            _items = new RibbonItemCollection(this);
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
            RibbonRow row = source as RibbonRow;

            if (row != null)
            {
                for (int i = 0; i < row.Items.Count; i++)
                {
                    RibbonItem newitem = Activator.CreateInstance(row.Items[i].GetType(), true) as RibbonItem;
                    if (this.Parent != null)
                    {
                        newitem.Parent = this;
                    }
                    newitem.CopyFrom(row.Items[i]);
                    Items.Add(newitem);
                }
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
            if (!(element is RibbonRow))
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
            Items.Clear();
            RibbonRow row = (RibbonRow)element;
            for (int i = 0; i < row.Items.Count; i++)
            {
                RibbonItem newitem = Activator.CreateInstance(row.Items[i].GetType(), true) as RibbonItem;
                if (this.Parent != null)
                {
                    newitem.Parent = this;
                }
                newitem.CopyFrom(row.Items[i]);
                Items.Add(newitem);
            }
        }

        #region Private methods

        /// <summary>
        /// Builds a collection of RibbonRowPanels held in this object.
        /// </summary>
        /// <returns>ArrayList containing the RibbonRowPanels held by this object.</returns>
        private ArrayList GetRibbonRowPanelArray()
        {
            ArrayList list = new ArrayList();
            foreach (RibbonItem item in Items)
            {
                if (item is RibbonRowPanel)
                {
                    list.Add(item);
                }
            }
            return list;
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Performs post processing on this element.
        /// </summary>
        /// <param name="parent">Parent element.</param>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);

            foreach (object childItem in GetRibbonRowPanelArray())
            {
                var asItem = childItem as RibbonItem;

                if (asItem != null)
                {
                    asItem.PostProcess(this);
                }
            }
            Items.PostProcessCollection(this);
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the collection of child items of this container.
        /// </summary>
        public CustomizationCollection ContainerCollection
        {
            get { return Items; }
        }

        /// <summary>
        /// Gets the flag indicating this RibbonRow contains a RibbonSlideOutPanel.
        /// </summary>
        [XmlAttribute("IsInSlideoutPanel")]
        internal bool IsInSlideoutPanel { get; set; }

        #region Item kingdom

        /// <summary>
        /// Gets the collection of RibbonItems contained in this instance.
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

        #endregion

        #endregion
    }
}
