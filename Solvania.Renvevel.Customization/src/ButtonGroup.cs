using System;

using System.Collections.Specialized;

using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for ButtonGroup.
    /// </summary>
    public class ButtonGroup : CustomizationElement, ICustomizationContainer
    {
        #region Private Data Members
        /// <summary>
        /// Contains the list of alias names for this button group
        /// </summary>
        private AliasCollection _alias;

        /// <summary>
        /// Contains the button item data for this button group
        /// </summary>
        private ButtonItemCollection _buttonItems;
        #endregion Private Data Members

        #region  Serialized Data Members
        /// <summary>
        /// Contains the button item data for this button group
        /// </summary>
        [XmlElement("ButtonItem", typeof(ButtonItem))]
        public ButtonItemCollection ButtonItems;
        #endregion

        #region Constructors
        /// <summary>
        /// Internal constructor. Used for XMlSerialization
        /// </summary>
        internal ButtonGroup()
            : base(null)
        {
            _alias = new AliasCollection(this);
            ButtonItems = _buttonItems = new ButtonItemCollection(this);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">parent MenuGroup</param>
        /// <param name="aliasList">additional alias names for this button group</param>
        /// <param name="prefix">button prefix (i.e. BUTTONS, AUX)</param>
        public ButtonGroup(MenuGroup parent, StringCollection aliasList, BUTTONPREFIX prefix)
            : base(parent)
        {
            _alias = new AliasCollection(this, aliasList);
            ButtonItems = _buttonItems = new ButtonItemCollection(this);

            switch (prefix)
            {
                case BUTTONPREFIX.BUTTONS:
                    if (_alias.Count == 0)
                        _alias.Add(parent.DigitizerButtons.NextAlias());
                    parent.DigitizerButtons.Add(this);
                    break;
                case BUTTONPREFIX.AUX:
                default:
                    if (_alias.Count == 0)
                        _alias.Add(parent.MouseButtons.NextAlias());
                    parent.MouseButtons.Add(this);
                    break;
            }
            return;
        }
        private bool IsInsert(int nIndex, int nCount)
        {
            if (nIndex > -1 && nIndex < nCount)
                return true;

            return false;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="source">source button group whose aliases are copied</param>
        /// <param name="parent">parent MenuGroup</param>
        /// <param name="index">position to insert at</param>
        /// <param name="prefix">button prefix (i.e. BUTTONS, AUX)</param>
        public ButtonGroup(ButtonGroup source, MenuGroup parent, int index, BUTTONPREFIX prefix)
            : base(parent)
        {
            ButtonItems = _buttonItems = new ButtonItemCollection(this);
            _alias = new AliasCollection(this, source.Aliases);

            switch (prefix)
            {
                case BUTTONPREFIX.BUTTONS:
                    if (_alias.Count == 0)
                        _alias.Add(parent.DigitizerButtons.NextAlias());

                    if (IsInsert(index, parent.DigitizerButtons.Count))
                    {
                        parent.DigitizerButtons.Insert(index, this);
                    }
                    else
                        parent.DigitizerButtons.Add(this);
                    break;
                case BUTTONPREFIX.AUX:
                default:
                    if (_alias.Count == 0)
                        _alias.Add(parent.MouseButtons.NextAlias());

                    if (IsInsert(index, parent.MouseButtons.Count))
                    {
                        parent.MouseButtons.Insert(index, this);
                    }
                    else
                        parent.MouseButtons.Add(this);
                    break;
            }
            return;
        }
        #endregion // Constructors
        #region Public Methods
        public override void SetIsModified()
        {
            if (Parent == null)
                return;

            if (Parent.MouseButtons.Contains(this))
                Parent.SetModifiedItems(MenuGroup.ItemsCollection.MouseButtons);
            else
                Parent.SetModifiedItems(MenuGroup.ItemsCollection.DigitizerButtons);
        }
        internal override void PostProcess(ElementBase mbr)
        {
            base.PostProcess(mbr as MenuGroup);
            if (ButtonItems == null)
                ButtonItems = new ButtonItemCollection(this);
            foreach (ButtonItem item in ButtonItems)
            {
                item.PostProcess(this);
            }
        }
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #endregion // Public Methods
        #region Public properties
        /// <summary>
        /// Gets and sets the parent menu group collection
        /// </summary>
        [XmlIgnore]
        public MenuGroup Parent
        {
            get
            {
                return base.Parent as MenuGroup;
            }
            set
            {
                base.Parent = value;
                return;
            }
        }
        /// <summary>
        /// Contains the list of alias names for this button group
        /// </summary>
        [XmlElement("Alias", typeof(string))]
        public AliasCollection Aliases
        {
            get
            {
                if (_alias == null)
                    _alias = new AliasCollection();
                return _alias;
            }
        }
        [XmlIgnore]
        public CustomizationCollection ContainerCollection
        {
            get { return ButtonItems != null ? ButtonItems : _buttonItems; }
        }
        #endregion // Public properties
    }
}
