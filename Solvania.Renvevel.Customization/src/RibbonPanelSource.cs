using Solvania.Renvevel.Customization;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Defines the class for the RibbonPanelSource element.
    /// </summary>
    public class RibbonPanelSource : RibbonItem, ICustomizationContainer
    {
        #region Properties

        private string _keyTip;
        private AliasCollection _alias;
        private XlateString _name;
        private RibbonItemCollection _items;
        private RibbonDialogBoxLauncher _dialogBoxLauncher;

        #endregion

        /// <summary>
        /// Internal constructor. This member is not intended to be used directly from your code.
        /// </summary>
        internal RibbonPanelSource() : base(null)
        {
            _items = new RibbonItemCollection();
            _dialogBoxLauncher = new RibbonDialogBoxLauncher();
        }

        /// <summary>
        /// Constructor called by parsing code. This member is not intended to be used directly from your code
        /// </summary>
        /// <param name="ribbonRoot">Parent to which this object belongs.</param>
        public RibbonPanelSource(RibbonRoot ribbonRoot) : base(ribbonRoot)
        {
            _items = new RibbonItemCollection(this);
            _dialogBoxLauncher = new RibbonDialogBoxLauncher(this);
        }


        #region Public methods

        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="source">Instance from which to copy from</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            RibbonPanelSource panelSource = source as RibbonPanelSource;

            if(panelSource != null)
            {
                InitPropertiesOfCopy(source);
                CopyItems(panelSource.Items);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Copies the items of the specified collection into this object.
        /// </summary>
        /// <param name="srcItems">Collection from which to copy from.</param>
        private void CopyItems(RibbonItemCollection srcItems)
        {
            if (srcItems == null) { return; }
            foreach (RibbonItem item in srcItems)
            {
                RibbonItem newItem = Activator.CreateInstance(item.GetType(), true) as RibbonItem;
                if (newItem != null)
                {
                    if (Parent != null)
                    {
                        newItem.Parent = this;
                    }
                    newItem.CopyFrom(item);
                    Items.Add(newItem);
                }
            }
        }

        /// <summary>
        /// Copies the aliases.
        /// </summary>
        /// <param name="srcAliases">Collection from which to copy from.</param>
        private void CopyAliases(AliasCollection srcAliases)
        {
            Aliases.Clear();
            if (srcAliases != null && srcAliases.Count > 0)
            {
                foreach (string alias in srcAliases)
                {
                    Aliases.Add(alias);
                }
            }
        }

        /// <summary>
        /// Initializes the properties of this instance from the specified source.
        /// </summary>
        /// <param name="source">Instance from which to copy properties.</param>
        private void InitPropertiesOfCopy(RibbonItem source)
        {
            RibbonPanelSource panelSrc = source as RibbonPanelSource;

            if (panelSrc != null)
            {
                if (!Util.IsEmpty(panelSrc.Name))
                {
                    Name = panelSrc.Name.ToString();
                }
                CopyAliases(panelSrc.Aliases);
                DialogBoxLauncher.CopyFrom(panelSrc.DialogBoxLauncher);
                KeyTip = panelSrc.KeyTip;
            }
        }
        #endregion

        /// <summary>
        /// Finds an item in this instance's item collection with the specified id.
        /// </summary>
        /// <param name="id">Id of the item to find.</param>
        /// <returns>Item with the specified id if it exists; otherwise, null.</returns>
        public RibbonItem FindItem(String id)
        {
            return FindRibbonItemById(id, this);
        }

        /// <summary>
        /// Pick the item with the specified ID and runs recursively for RibbonItemsCollectionBase event.
        /// </summary>
        /// <param name="id">Id of the item to find.</param>
        /// <param name="item">Item with the specified id. Original item as well as for RibbonItemsCollectionBase event;</param>
        /// <returns>Item with the specified id if it exists; otherwise, null.</returns>
        private RibbonItem FindRibbonItemById(String id, RibbonItem item)
        {
            if (item != null)
            {
                if(!string.IsNullOrEmpty(item.ElementID) && string.Equals(id, item.ElementID))
                {
                    return item;
                }

                ICustomizationContainer container = item as ICustomizationContainer;
                if (container == null)
                {
                    return null;
                }

                RibbonItemsCollectionBase<RibbonItem> itemContainerCollection = container.ContainerCollection as
                    RibbonItemsCollectionBase<RibbonItem>;
                if (itemContainerCollection == null)
                {
                    return null;
                }

                foreach (RibbonItem itemInCollection in itemContainerCollection)
                {
                    RibbonItem result = FindRibbonItemById(id, itemInCollection);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the menu macros.
        /// </summary>
        /// <returns>Menu macros found in this instance and its children.</returns>
        public Collection<MenuMacro> GetMenuMacros()
        {
            Collection<MenuMacro> collection = new Collection<MenuMacro>();
            GetMenuMacros(collection);
            return collection;
        }

        #region Internal methods

        /// <summary>
        /// Gets the menu macros.
        /// </summary>
        /// <param name="menuMacros">Collection containing valid menu macros.</param>
        internal override void GetMenuMacros(Collection<MenuMacro> menuMacros)
        {
            if (menuMacros != null)
            {
                foreach (Object item in Items)
                {
                    ((RibbonItem)item).GetMenuMacros(menuMacros);
                }
            }
        }

        /// <summary>
        /// Performs post processing on this element.
        /// </summary>
        /// <param name="parent">Parent element.</param>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
            Items.PostProcessCollection(this);
            DialogBoxLauncher.PostProcess(this);
        }

        #endregion

        /// <summary>
        /// populate a property bag.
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
        /// Gets the collection of child items of this container.
        /// </summary>
        public CustomizationCollection ContainerCollection
        {
            get { return Items; }
        }

        public string KeyTip
        {
            get
            {
                return _keyTip;
            }

            set
            {
                if (KeyTip == value)
                {
                    return;
                }

                _keyTip = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets the Name of the source item.
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get { return XlateString.ToString(_name); }
            set
            {
                if (Name == value)
                {
                    return;
                }

                _name = XlateString.Assign(this, _name, value);
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Serialization-only property to set name
        /// </summary>
        [XmlElement("Name")]
        internal XlateString SerializedName
        {
            get
            {
                if (_name == null)
                {
                    _name = new XlateString();
                }
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Gets or sets the DialogBoxLauncher of the source item.
        /// </summary>
        public RibbonDialogBoxLauncher DialogBoxLauncher
        {
            get
            {
                if (_dialogBoxLauncher == null)
                {
                    _dialogBoxLauncher = new RibbonDialogBoxLauncher();
                }
                return _dialogBoxLauncher;
            }

            internal set
            {
                _dialogBoxLauncher = value;
            }
        }

        /// <summary>
        /// Gets the collection of Aliases.
        /// </summary>
        public AliasCollection Aliases
        {
            get 
            {
                if (_alias == null)
                {
                    _alias = new AliasCollection();
                }
                return _alias;
            }
        }

        /// <summary>
        /// Gets the Items collection.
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

    }
}
