using System;
using System.Xml.Serialization;
using System.Collections.Specialized;

using System.Diagnostics.CodeAnalysis;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// The PopMenuCollection is a collection of all the popup menus associated with the menu group. 
    /// </summary>
    [XmlRoot("PopMenuRoot")]
    public class PopMenuCollection : MenuGroupItemsCollection
    {
        #region Creation

        internal PopMenuCollection()
            : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PopMenu collection.
        /// </summary>
        /// <param name="owner">The owner MenuGroup element.</param>
        internal PopMenuCollection(MenuGroup owner)
            : base(owner)
        {
        }

        #endregion
        #region Collection Methods

        /// <summary>
        /// Indexed property. 
        /// </summary>
        /// <param name="index">The zero-based index of the PopMenu element in the collection to attempt to return.</param>
        public PopMenu this[int index]
        {
            get
            {
                return this.List[index] as PopMenu;
            }
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Adds a PopMenu element to the PopMenu collection.
        /// The new PopMenu item is appended to the end of the collection.
        /// </summary>
        /// <param name="item">The PopMenu element to append to the end of the PopMenuCollection. </param>
        public void Add(PopMenu item)
        {
            OnInsert(this.List.Count, item);
            this.List.Add(item);
        }

        /// <summary>
        /// Add an already newly created pop menu.
        /// </summary>
        /// <param name="pm">The pop menu to add.</param>
        /// <returns></returns>
        internal bool AddPopMenu(PopMenu pm)
        {
            return this.AddPopMenu(pm, null);
        }

        /// <summary>
        /// Inserts a PopMenu element before the specified one. 
        /// </summary>
        /// <param name="popMenu"></param>
        /// <param name="insertBefore">The PopMenu element the new PopMenu is to be inserted before.</param>
        /// <returns></returns>
        public bool AddPopMenu(PopMenu popMenu, PopMenu insertBefore)
        {
            int index = -1;

            if (insertBefore != null)
                index = List.IndexOf(insertBefore);

            if (insertBefore != null && index > -1)
            {
                List.Insert(index, popMenu);
            }
            else
            {
                List.Add(popMenu);
            }
            return true;
        }

        /// <summary>
        /// Determines whether a PopMenu element is in the collection.
        /// </summary>
        /// <param name="value">The PopMenu to search for in the collection. </param>
        /// <returns>True if the PopMenu is in the collection. False if it is not.</returns>
        public bool Contains(PopMenu value)
        {
            return this.List.Contains(value);
        }

        /// <summary>
        /// Copies the elements of the collection to the given array starting at the given index.
        /// </summary>
        /// <param name="array">An array of PopMenu objects that the contents of this collection will be copied into. </param>
        /// <param name="index">The index of the array where the contents of the collection will begin being copied to. </param>
        public void CopyTo(PopMenu[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        /// <summary>
        /// Iterates the collection searching for the PopMenu element with an alias that matches the given PopMenu alias string.
        /// </summary>
        /// <param name="pmAlias">Alias to search for.</param>
        /// <returns>The PopMenu element with an alias that matches the given string, or null if no match is found.</returns>
        public PopMenu FindPopWithAlias(string pmAlias)
        {
            if (pmAlias != null)
            {
                foreach (PopMenu pm in this.List)
                {
                    for (int i = 0; i < pm.Aliases.Count; i++)
                    {
                        if (Util.IsEqualNoCase(pm.Aliases[i], pmAlias))
                        {
                            return pm;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Iterates the PopMenu collection searching for the PopMenu element with a Name attribute that matches the given pop menu name string.
        /// </summary>
        /// <param name="pmName">Match name.</param>
        /// <returns>The PopMenu element with a Name that matches the given string, or null if no match is found.</returns>
        public PopMenu FindPopWithName(string pmName)
        {
            for (int i = 0; i < this.List.Count; i++)
            {
                PopMenu menu = this.List[i] as PopMenu;
                if ((menu != null) && string.Equals(menu.Name.ToString(), pmName))
                {
                    return menu;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches for the PopMenu element in the collection and returns the index of the first match.
        /// </summary>
        /// <param name="value">The PopMenu object to search for in the collection. </param>
        /// <returns>The index of the first match item in the collection.</returns>
        public int IndexOf(PopMenu value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Inserts the given PopMenu element into the collection at the specified index.
        /// </summary>
        /// <param name="index">The index where the given PopMenu element will be inserted into the list. </param>
        /// <param name="value">The PopMenu element that will be inserted into the list at the specified index. </param>
        public void Insert(int index, PopMenu value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Determines whether a given string is the name of a PopMenu element in the collection.
        /// </summary>
        /// <param name="pmName">The PopMenu name to check.</param>
        /// <returns>True if the name is not found - the name is free for a new PopMenu. False if the name is already used.</returns>
        public bool IsNameFree(string pmName)
        {
            foreach (PopMenu pm in this.List)
            {
                if (Util.IsEqualNoCase(pm.Name.ToString(), pmName))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Finds a free alias.
        /// </summary>
        /// <param name="isContext">True when looking for context menu name, false otherwise.</param>
        /// <returns>A string which is the name of an unused alias.</returns>
        public string NextAlias(bool isContext)
        {
            int min = 504;
            int max = 1000;
            if (!isContext)
            {
                min = 1;
                max = 500;
            }
            for (int i = min; i < max; i++)
            {
                string current = "POP" + i.ToString();
                if (this.FindPopWithAlias(current) == null)
                {
                    return current;
                }
            }
            return null;
        }

        private void CopyFrom(object obj)
        {
            if (obj.GetType().ToString() != this.GetType().ToString())
            {
                return;
            }
            foreach (PopMenu item in (obj as PopMenuCollection).List)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// Removes the element at the specified position from the collection.
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            this.List.RemoveAt(index);
        }

        public void Remove(PopMenu popMenu)
        {
            if (this.List.Contains(popMenu))
                this.List.Remove(popMenu);
        }
        #endregion

        internal override void PostProcessCollection(MenuGroup owner)
        {
            base.PostProcessCollection(owner);
            for (int i = 0; i < this.List.Count; i++)
            {
                PopMenu item = this.List[i] as PopMenu;
                if (item != null)
                {
                    item.PostProcess(owner);
                }
            }
        }

        /// <summary>
        /// Clone a new PopMenu and insert before given PopMenu.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="insertBefore"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
        {
            return base.Clone(source, insertBefore, ref action);
        }

        /// <summary>
        /// Gets the string collection of all aliases used by the pop menus.
        /// </summary>
        public StringCollection AllAliases
        {
            get
            {
                StringCollection aliasList = new StringCollection();
                foreach (PopMenu pm in this.List)
                {
                    foreach (string alias in pm.Aliases)
                    {
                        if (!aliasList.Contains(alias.ToUpper()))
                        {
                            aliasList.Add(alias.ToUpper());
                        }
                    }
                }
                return aliasList;
            }
        }
    }

    /// <summary>
    /// A collection of menu items
    /// </summary>
    public class PopMenuItemCollection : CustomizationCollection
    {
        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        internal PopMenuItemCollection()
            : base(null)
        {
        }

        public PopMenuItemCollection(CustomizationElement owner)
            : base(owner)
        {
        }

        public PopMenuItemBase this[int index]
        {
            get
            {
                return List[index] as PopMenuItemBase;
            }
            set
            {
                this.List[index] = value;
            }
        }

        public void Add(PopMenuItemBase item)
        {
            OnInsert(this.List.Count, item);
            this.List.Add(item);
        }

        public bool Contains(PopMenuItemBase element)
        {
            return this.List.Contains(element);
        }

        public void CopyTo(PopMenuItemBase[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public int IndexOf(PopMenuItemBase element)
        {
            return this.List.IndexOf(element);
        }

        public void Insert(int index, PopMenuItemBase element)
        {
            this.List.Insert(index, element);
        }

        public void Remove(int index)
        {
            this.List.RemoveAt(index);
        }

        public void Remove(PopMenuItemBase element)
        {
            if (this.List.Contains(element))
                this.List.Remove(element);
        }

        public void Replace(PopMenuItemBase existElement, PopMenuItemBase newElement)
        {
            if (IndexOf(existElement) > -1)
                existElement.Replace(newElement);
        }

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }
    }

    /// <summary>
    /// Defines popup menu element.
    /// </summary>
    public class PopMenu : CustomizationElement, ICustomizationContainer
    {
        private bool _hasDiesel;

        #region Member Variables

        private AliasCollection _alias;

        private PopMenuItemCollection _popMenuItems;
        #endregion

        #region Properties
        /// <summary>
        /// Constructor.
        /// </summary>
        internal PopMenu()
            : base(null)
        {
            this._popMenuItems = new PopMenuItemCollection(this);
            this._alias = new AliasCollection(this);
        }

        /// <summary>
        /// Constructor. This constructor may be used to do the following:
        /// 1. Construct a new empty popup menu.
        /// 2. Construct a new popup menu from a binary (*.mnb) menu.
        /// 3. Construct a new popup menu from another menu group (*.cuix).
        /// </summary>
        /// <param name="popIn"></param>
        /// <param name="menuGroup"></param>
        /// <param name="index"></param>
        public PopMenu(PopMenu popIn, MenuGroup menuGroup, int index) : base(menuGroup)
        {
            this._popMenuItems = new PopMenuItemCollection(this);
            this._alias = new AliasCollection(this, popIn.Aliases);
            if (!string.Equals(this.ElementID, popIn.ElementID, StringComparison.OrdinalIgnoreCase))
            {
                this.ElementID = popIn.ElementID;
            }
            this.Name = popIn.Name;
            this.Description = popIn.Description;
            if (index > -1 && index < menuGroup.PopMenus.Count)
                menuGroup.PopMenus.Insert(index, this);
            else
                menuGroup.PopMenus.Add(this);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="aliasList"></param>
        /// <param name="tag"></param>
        /// <param name="menuGroup"></param>
        public PopMenu(string name, StringCollection aliasList, string tag, MenuGroup menuGroup) : base(menuGroup)
        {
            this._popMenuItems = new PopMenuItemCollection(this);
            this._alias = new AliasCollection(this, aliasList);
            if (tag != null)
            {
                this.ElementID = tag;
            }
            this.Name = name;
            menuGroup.PopMenus.Add(this);
        }

        /// <summary>
        /// Inserts an item at index, or appends it when index is not in the list.
        /// </summary>
        internal void InsertItem(int index, PopMenuItemBase item)
        {
            if (index > -1 && index < this.PopMenuItems.Count)
                this.PopMenuItems.Insert(index, item);
            else
                this.PopMenuItems.Add(item);
        }

        public override void SetIsModified()
        {
            if (this.Parent != null)
            {
                this.Parent.SetModifiedItems(MenuGroup.ItemsCollection.PopMenus);
            }
        }

        /// <summary>
        /// Called after the object tree has been build. 
        /// 
        /// Breaks shared relationships and handles backwards compatibility. 
        /// 
        /// </summary>
        /// <param name="menuGroup"></param>
        internal override void PostProcess(ElementBase menuGroup)
        {
            base.PostProcess(menuGroup);

            if (this.PopMenuItems == null)
                _popMenuItems = new PopMenuItemCollection(this);

            foreach (PopMenuItemBase item in this.PopMenuItems)
            {
                item.PostProcess(this);
            }
            this.CustomizationSection.UIDTable.PostProcessXlateString(this.SerializedDescription);
            this.CustomizationSection.UIDTable.PostProcessXlateString(this.SerializedName);
        }

        /// <summary>
        /// It copies the properties of the selected popup menu element from the given popup menu element.
        /// </summary>
        /// <param name="element"></param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        /// <summary>
        /// Gets the collection of items contained in this element.
        /// </summary>
        public CustomizationCollection ContainerCollection 
        {
            get 
            {
                return this.PopMenuItems;
            }
        }

        /// <summary>
        /// Gets owner MenuGroup.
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
            }
        }

        /// <summary>
        /// It defines whether a string property contains diesel expression.
        /// </summary>
        [XmlAttribute]
        public bool HasDiesel
        {
            get
            {
                return XlateStringRef.ContainsDiesel(this.Name);
            }
            internal set
            {
                if (_hasDiesel != value)
                    _hasDiesel = value;
            }
        }

        /// <summary>
        /// Aliases assigned to this pop element.
        /// </summary>
        [XmlElement("Alias", typeof(string))]
        public AliasCollection Aliases
        {
            get
            {
                if (this._alias == null)
                {
                    _alias = new AliasCollection();
                }
                return this._alias;
            }
        }

        /// <summary>
        /// Name of pop menu.
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get
            {
                return XlateString.ToString(this.SerializedName);
            }
            set
            {
                if (Util.IsEmpty(value))
                {
                    throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_Value_CannotBeBlank", new object[] { "Name" }));
                }
                if (this.Name != value)
                {
                    this.SerializedName = XlateString.Assign(this, this.SerializedName, value);
                    this.FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// Translatable name. Serialized so that we can preserve UIDs.
        /// </summary>
        [XmlElement("Name")]
        internal XlateString SerializedName { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [XmlIgnore]
        public string Description
        {
            get
            {
                return XlateString.ToString(this.SerializedDescription);
            }
            set
            {
                if (this.Description != value)
                {
                    this.SerializedDescription = XlateString.Assign(this, this.SerializedDescription, value);
                    this.FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// Translatable description. Serialized so that we can preserve UIDs.
        /// </summary>
        [XmlElement("Description")]
        internal XlateString SerializedDescription { get; set; }

        public string DisplayName
        {
            get
            {
                return XlateStringRef.GetDisplayName(this.Name.ToString());
            }
        }


        /// <summary>
        /// Identifies whether this pop element is a shortcut menu.
        /// </summary>
        public bool IsShortcut
        {
            get
            {
                return this.ShortcutAlias != null;
            }
        }

        /// <summary>
        /// The shortcut alias of this pop element.
        /// </summary>
        public string ShortcutAlias
        {
            get
            {
                foreach (string current in this.Aliases)
                {
                    if (current.ToUpper().StartsWith("POP"))
                    {
                        int num = -1;
                        try
                        {
                            num = int.Parse(current.Substring(3));
                        }
                        catch (FormatException)
                        {
                            continue;
                        }
                        if ((num > 499 && num < 999) || (num == 0))
                        {
                            return current;
                        }
                    }
                }
                return null;
            }
        }

        private bool GetNumber(string strText, out int nNumer)
        {
            bool flag = false;
            nNumer = -1;
            if (!string.IsNullOrEmpty(strText) && strText.ToUpper().StartsWith("POP"))
            {
                try
                {
                    nNumer = int.Parse(strText.Substring(3));
                    flag = true;
                }
                catch
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Gets the alias for the pop element used for popping the element. This 
        /// property returns null if the element is never popped.
        /// </summary>
        public string PopAlias
        {
            get
            {
                if (this.Aliases.Count != 0)
                {
                    foreach (string alias in this.Aliases)
                    {
                        int num = -1;
                        if (GetNumber(alias, out num) && (num > 0 && num < 500))
                        {
                            return alias;
                        }
                    }
                    if (this.ShortcutAlias == null)
                    {
                        return this.Aliases[0];
                    }
                }
                return null;
            }

        }

        /// <summary>
        /// Element that holds the list of MenuGroup PopMenuItemsCollection.
        /// </summary>
        [XmlElement("PopMenuItem", typeof(PopMenuItem))]
        [XmlElement("PopMenuRef", typeof(PopMenuRef))]
        public PopMenuItemCollection PopMenuItems
        {
            get
            {
                if (this._popMenuItems == null)
                {
                    _popMenuItems = new PopMenuItemCollection(this);
                }
                return this._popMenuItems;
            }
        }

        /// <summary>
        /// Identifies whether a top-level PopMenu.
        /// A menu is top-level menu if it has alias.
        /// </summary>
        [XmlIgnore]
        public bool TopLevelMenu
        {
            get
            {
                return this.Aliases != null && this.Aliases.Count > 0;
            }
        }

        #endregion


    }

    /// <summary>
    /// Abstract base class for elements of a pop menu.
    /// </summary>
    public abstract class PopMenuItemBase: CustomizationElement
    {
        internal PopMenuItemBase(PopMenu parent)
            : base(parent)
        {
        }


        /// <summary>
        /// Gets parent Pop element.
        /// </summary>
        public PopMenu Parent
        {
            get
            {
                return base.Parent as PopMenu;
            }
            set
            {
                base.Parent = value;
            }
        }
    }

    /// <summary>
    /// Defines pop menu element.
    /// </summary>
    public class PopMenuItem : PopMenuItemBase, IReference
    {

        #region Construction

        internal PopMenuItem()
            : base(null)
        {
        }

        /// <summary>
        /// Creates a PopMenuItem that represents a horizontal line.
        /// </summary>
        /// <param name="parent">The parent PopMenu element. </param>
        public PopMenuItem(PopMenu parent)
            : this(parent, -1)
        {
        }

        /// <summary>
        /// Creates a PopMenuItem that represents a horizontal line and inserts it into the selected pop menu.
        /// </summary>
        /// <param name="parent">The parent PopMenu element.</param>
        /// <param name="index">Proposed index of the new element. -1 indicates the new element should be inserted at the end.</param>
        public PopMenuItem(PopMenu parent, int index)
            : base(parent)
        {
            parent.InsertItem(index, this);
        }

        /// <summary>
        /// Initializes a new copy of PopMenuItem.
        /// </summary>
        /// <param name="source">The source PopMenuItem element. If source is null or a separator, creates a separator.</param>
        /// <param name="parent">The parent PopMenu element. </param>
        /// <param name="index">The proposed index of the new element. -1 indicates the new element should be inserted at the end.</param>
        public PopMenuItem(PopMenuItem source, PopMenu parent, int index)
            : base(parent)
        {
            if (source != null && !source.IsSeparator)
            {
                this.MacroID = source.MacroID;
                this.Name = source.Name;
            }
            parent.InsertItem(index, this);
        }

        /// <summary>
        /// Initializes a new instance of the PopMenuItem that warps the MenuMacro element.
        /// </summary>
        /// <param name="menuMacro">MenuMacro wrapped by this object.</param>
        /// <param name="name">Sets the name of the new PopMenuItem.</param>
        /// <param name="parent">Sets the parent element for this instantiation.</param>
        /// <param name="index">Sets the index of this macro within the items collection.</param>
        public PopMenuItem(MenuMacro menuMacro, string name, PopMenu parent, int index)
            : this(menuMacro, name, null, parent, index)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PopMenuItem that warps the MenuMacro element.
        /// </summary>
        /// <param name="menuMacro">MenuMacro wrapped by this object.</param>
        /// <param name="name">Name of the new MenuItem.</param>
        /// <param name="insertBefore">The PopMenuItem element the new PopMenuItem is to be inserted before.</param>
        /// <param name="parent">Parent ui element for this instantiation.</param>
        /// <param name="index">Index of this macro within the items collection.</param>
        public PopMenuItem(MenuMacro menuMacro, string name, PopMenuItemBase insertBefore, PopMenu parent, int index)
            : base(parent)
        {
            if (menuMacro != null)
            {
                this.MacroID = menuMacro.ElementID;
                this.Name = name ?? menuMacro.macro.Name;
            }
            if (insertBefore != null && parent.PopMenuItems.IndexOf(insertBefore) > -1)
            {
                index = parent.PopMenuItems.IndexOf(insertBefore);
            }
            parent.InsertItem(index, this);
        }
        #endregion


        /// <summary>
        /// Gets the referenced MenuMacro element.
        /// </summary>
        public MenuMacro MenuMacroReference
        {
            get
            {
                if (string.IsNullOrEmpty(this.MacroID))
                    return null;

                return (MenuMacro)this.CustomizationSection.UIDTable[this.MacroID];
            }
        }

        /// <summary>
        /// Identifies whether this pop element is a horizontal line.
        /// </summary>
        [XmlAttribute]
        public bool IsSeparator
        {
            get
            {
                return this.MacroID == null;
            }
            internal set
            {

            }
        }

        /// <summary>
        /// It defines whether a string property contains diesel expression.
        /// </summary>
        [XmlAttribute]
        public bool HasDiesel
        {
            get
            {
                return this.SerializedNameRef != null && this.SerializedNameRef.HasDiesel;
            }
            internal set
            {

            }
        }

        [XmlAttribute("strDiesel")]
        internal string OldDieselString { get; set; }
        /// <summary>
        /// Accelerator key that is used to expose the menu item from the menu item label in the UI.
        /// </summary>
        [XmlAttribute("mnemonic")]
        internal string OldMnemonic { get; set; }

        [XmlAttribute("mnemonicIndex")]
        internal int OldMnemonicIndex { get; set; } = -1;

        /// <summary>
        /// Gets or sets the cui loader of this pop menu item.
        /// </summary>
        [XmlAttribute]
        public string Loader { get; set; }

        /// <summary>
        /// Gets or sets the name of this pop menu item.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.SerializedNameRef != null)
                {
                    return this.SerializedNameRef.Text;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    if (this.SerializedNameRef != null && this.SerializedNameRef.Text != value)
                    {
                        this.SerializedNameRef.Text = value;
                    }
                    else if (this.SerializedNameRef == null)
                    {
                        this.SerializedNameRef = new XlateStringRef(value, this);
                    }
                    this.FireRevisionChanged();
                }
                else
                {
                    this.SerializedNameRef = null;
                }
            }
        }

        /// <summary>
        /// Name of element. Uses Translatable string. 
        /// </summary>
        [XmlElement("NameRef")]
        internal XlateStringRef SerializedNameRef { get; set; }

        /// <summary>
        /// Menu item warpped by this pop menu item.
        /// </summary>
        [XmlElement("MenuItem")]
        internal MenuItem MenuItem
        {
            get
            {
                return _menuItem ??= new MenuItem { MacroRef = { MenuMacroID = _macroID } };
            }
            set
            {
                _menuItem = value;
                _macroID = this.MenuItem.MacroRef.MenuMacroID;
            }
        }

        private MenuItem _menuItem;
        private string _macroID;

        /// <summary>
        /// ID of the referenced menu macro.
        /// </summary>
        public virtual string MacroID
        {
            get
            {
                return _macroID;
            }
            set
            {
                if (this._macroID != value)
                {
                    _macroID = value;
                    this.MenuItem.MacroRef.MenuMacroID = _macroID;
                }
            }
        }

        public string DisplayName
        {
            get
            {
                if (this.IsSeparator)
                {
                    return "--";
                }
                else
                {
                    return XlateStringRef.GetDisplayName(this.SerializedNameRef.Text);
                }
            }
        }


        /// <summary>
        /// Replaces this Item with another item.
        /// </summary>
        /// <param name="item"></param>
        public override void Replace(CustomizationElement item)
        {
            base.Replace(item);
        }


        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
    }

    /// <summary>
    /// Represents an item that holds a reference to another pop menu. 
    /// The user can click this item to view the referenced pop menu.
    /// </summary>
    [XmlRoot(IsNullable = false)]
    public class PopMenuRef : PopMenuItemBase
    {

        private string _pUID;

        #region Construction

        internal PopMenuRef()
            : base(null)
        {
        }
        /// <summary>
        /// Initializes a new instance of the PopMenuRef that references the given pop menu.
        /// </summary>
        /// <param name="popMenu">Pop menu wrapped by this object.</param>
        /// <param name="parent">Parent element for this instantiation.</param>
        /// <param name="index">Index of this item within the items collection.</param>
        public PopMenuRef(PopMenu popMenu, PopMenu parent, int index)
            : base(parent)
        {
            this.MenuReference = popMenu.ElementID;
            parent.InsertItem(index, this);
        }

        #endregion 

        /// <summary>
        /// The reference.
        /// </summary>
        [XmlAttribute]
        public string MenuReference
        {
            get
            {
                return _pUID;
            }
            set
            {
                if (_pUID != value)
                {
                    _pUID = value;
                    this.FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// The parent item.
        /// </summary>
        [XmlIgnore]
        public new PopMenu Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }

        public override void Replace(CustomizationElement item)
        {
            base.Replace(item);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
    }
}
