/*
 * Models the screen menus of a menu group. A typed collection holds the ScreenMenu objects, and
 * each ScreenMenu owns its alias strings, an ordered list of ScreenMenuItem lines and a start
 * line. The public constructors route through BuildInternals. It creates the item list, can fill
 * it with blank lines, sets name, start line, description and aliases, and then registers the menu
 * in the parent group's ScreenMenus at the requested position. After loading, the collection's
 * PostProcessCollection walks each menu, which post-processes its items and resolves its
 * translatable name and description through the section UID table. Name, Description and StartLine
 * raise a revision change only when the value differs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Strongly typed collection of screen menus.
    /// </summary>
    [XmlRoot("ScreenMenuRoot")]
    public class ScreenMenuCollection : MenuGroupItemsCollection
    {
        internal ScreenMenuCollection() : base(null) { }
        internal ScreenMenuCollection(MenuGroup owner) : base(owner) { }

        /// <summary>
        /// The getter casts with as, so an entry that is not a ScreenMenu reads back as null rather
        /// than throwing.
        /// </summary>
        public ScreenMenu this[int index]
        {
            get
            {
                return this.List[index] as ScreenMenu;
            }
            set
            {
                this.List[index] = value;
            }
        }

        public void Add(ScreenMenu screenMenu)
        {
            this.List.Add(screenMenu);
        }
        public bool Contains(ScreenMenu value)
        {
            return List.Contains(value);
        }
        public void CopyTo(ScreenMenu[] array, int index)
        {
            List.CopyTo(array, index);
        }
        public int IndexOf(ScreenMenu value)
        {
            return List.IndexOf(value);
        }
        public void Insert(int index, ScreenMenu value)
        {
            List.Insert(index, value);
        }
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        /// <summary>
        /// Removing a menu that is not in the list does nothing.
        /// </summary>
        public void Remove(ScreenMenu element)
        {
            if (!List.Contains(element))
            {
                return;
            }
            List.Remove(element);
        }

        /// <summary>
        /// Runs only when the runtime type name of obj matches this collection's exactly. Each
        /// source menu is added by reference, so both collections then hold the same ScreenMenu
        /// instances, and nothing is cleared first.
        /// </summary>
        private void CopyFrom(object obj)
        {
            if (string.Equals(obj.GetType().ToString(), this.GetType().ToString()))
            {
                ScreenMenuCollection screenCol = obj as ScreenMenuCollection;
                if (screenCol != null)
                    foreach (ScreenMenu ss in screenCol.List)
                        this.Add(ss);
            }
        }
        /// <summary>
        /// Base post-processing runs first, then every non-null menu is post-processed with the
        /// owning group, which in turn handles that menu's items and translatable strings.
        /// </summary>
        internal override void PostProcessCollection(MenuGroup owner)
        {
            base.PostProcessCollection(owner);
            foreach (ScreenMenu screenMenu in this.List)
            {
                if (screenMenu != null)
                {
                    screenMenu.PostProcess(owner);
                }
            }
        }

        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
        {
            return base.Clone(source, insertBefore, ref action);
        }
    }

    public class ScreenMenu : CustomizationElement, ICustomizationContainer
    {
        private AliasCollection mAliasCollection;
        private ScreenMenuItemCollection mScreenMenuItemCollection;
        /// <summary>
        /// -1 stays the value until a constructor or the XML attribute sets StartLine; the building
        /// constructors pass 3 when no start line is given.
        /// </summary>
        private int mStartLine = -1;

        // Base for parse	
        internal ScreenMenu() : base(null)
        {
            mAliasCollection = new AliasCollection(this);
            mScreenMenuItemCollection = new ScreenMenuItemCollection(this);
        }


        /// <summary>
        /// Appends 1, 2, 3 and so on to the prefix and returns the first result that no menu in
        /// Parent.ScreenMenus uses as its name; with menus named prefix1 and prefix2 present,
        /// prefix3 is returned. Parent must already be a MenuGroup, since ScreenMenus is read
        /// through it.
        /// </summary>
        private string GetDefaultScMName(string sDefaultScMName)
        {
            bool nameIsOK = false;
            string baseName = null;
            int i = 1;
            while (!nameIsOK)
            {
                baseName = sDefaultScMName + i.ToString();
                nameIsOK = true;
                foreach (ScreenMenu screenMenu in Parent.ScreenMenus)
                    if (string.Equals(baseName, screenMenu.Name))
                    {
                        nameIsOK = false;
                        break;
                    }

                i++;
            }
            return baseName;
        }

        // This constructor is used to create a new Menu with a default name.
        public ScreenMenu(MenuGroup parent) : base(parent)
        {
            string sDefaultScMName = "CSTW_DefaultScMName";
            string name = GetDefaultScMName(sDefaultScMName);
            BuildInternals(name, null, null, 3, true, -1);
        }

        // This constructor is for use by alias commands that don't need to use the blank lines
        public ScreenMenu(MenuGroup parent, string name) : this(parent, name, null, null, 3, true) { }

        public ScreenMenu(MenuGroup parent, string name, StringCollection aliases, int start, bool createBlankMenuItems) : this(parent, name, null, aliases, start, createBlankMenuItems) { }
        /// <summary>
        /// The alias strings are wrapped in a new AliasCollection here, and BuildInternals copies
        /// each one into the menu's own Aliases collection.
        /// </summary>
        public ScreenMenu(MenuGroup parent, string name, string description, StringCollection aliasList, int start, bool createBlankMenuItems) : base(parent)
        {
            BuildInternals(name, description, new AliasCollection(this, aliasList), start, createBlankMenuItems, -1);
        }

        public ScreenMenu(ScreenMenu sourceMenu, MenuGroup parent) : this(sourceMenu, parent, -1) { }
        /// <summary>
        /// Copies name, description, aliases and start line from sourceMenu but creates no blank
        /// lines and copies none of its items, so the new menu starts with an empty item list. With
        /// a null sourceMenu nothing is built and the menu is not added to parent.
        /// </summary>
        public ScreenMenu(ScreenMenu sourceMenu, MenuGroup parent, int index) : base(parent)
        {
            if (sourceMenu != null)
            {
                BuildInternals(sourceMenu.Name, sourceMenu.Description, sourceMenu.Aliases, sourceMenu.StartLine, false, index);
            }
        }

        private void AddALlBlankLine(bool bCreateBlankMenuItems)
        {
            if (bCreateBlankMenuItems)
            {
                // Eleven passes of two AddBlankLine calls give 22 blank items; nothing is added
                // when the flag is false.
                for (int CurrentScMItem = 0; CurrentScMItem < 11; CurrentScMItem++)
                {
                    AddBlankLine();
                    AddBlankLine();
                }
            }
        }

        /// <summary>
        /// An index counts as an insert position only when it lies in 0..Count-1; -1, any negative
        /// value or Count itself means append. With 4 menus, index 2 inserts before the third menu
        /// and index 4 appends.
        /// </summary>
        private bool IsInsert(int index)
        {
            if (index > -1 && index < Parent.ScreenMenus.Count)
                return true;
            return false;
        }
        private void AddInsertScreenMenus(int index)
        {
            if (!IsInsert(index))
            {
                Parent.ScreenMenus.Add(this);
                return;
            }
            Parent.ScreenMenus.Insert(index, this);
        }

        /// <summary>
        /// The item collection is created fresh, replacing any earlier one, before blank lines are
        /// added, because each ScreenMenuItem adds itself to this collection. The menu registers
        /// itself in the parent group last, once its name and data are set.
        /// </summary>
        private void BuildInternals(string name, string description, AliasCollection aliasList, int start, bool createBlankMenuItems, int index)
        {
            //Create a new screenMenuItem collection for the screen menu
            mScreenMenuItemCollection = new ScreenMenuItemCollection(this);
            AddALlBlankLine(createBlankMenuItems);// Add the Blank lines
            // Initialize the ScreenMenu
            Name = name;
            StartLine = start;
            Description = description;
            if (aliasList != null)
                foreach (string alias in aliasList)
                    Aliases.Add(alias);
            // Check if index is less then 0 and greater then max number of ScreenMenus
            AddInsertScreenMenus(index);
        }

        /// <summary>
        /// The ScreenMenuItem constructor appends itself to this menu's ScreenMenuItems, so the new
        /// object need not be kept; it is built without a macro.
        /// </summary>
        public void AddBlankLine()
        {
            // Adds a default blank menu item
            new ScreenMenuItem(this);
        }

        // Flags the screen menus of the parent menu group as modified.
        public override void SetIsModified()
        {
            // A menu with no parent group has nothing to flag.
            if (Parent == null)
                return;
            Parent.SetModifiedItems(MenuGroup.ItemsCollection.ScreenMenus);
        }

        /// <summary>
        /// A null item collection is replaced with an empty one before the loop, and null entries
        /// are skipped.
        /// </summary>
        private void PostProcessItems()
        {
            // Postprocess the ScreenMenuItems
            if (ScreenMenuItems == null)
                mScreenMenuItemCollection = new ScreenMenuItemCollection(this);
            foreach (ScreenMenuItem smi in ScreenMenuItems)
                if (smi != null)
                    smi.PostProcess(this);
        }
        // PostProcess the ScreenMenu after customization has loaded
        internal override void PostProcess(ElementBase smr)
        {
            // The cast throws InvalidCastException if smr is not a MenuGroup. Items are
            // post-processed before the name and description XlateStrings are resolved through the
            // section UID table.
            base.PostProcess((MenuGroup)smr);
            PostProcessItems();
            UIDTable t = CustomizationSection.UIDTable;
            // XlateString
            t.PostProcessXlateString(SerializedDescription);
            t.PostProcessXlateString(SerializedName);
        }

        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        // IPropertyBag
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        [XmlIgnore]
        public CustomizationCollection ContainerCollection
        {
            get
            {
                return ScreenMenuItems;
            }
        }

        // Properties
        [XmlElement("Alias", typeof(string))]
        public AliasCollection Aliases { get { mAliasCollection = mAliasCollection ?? new AliasCollection(); return mAliasCollection; } }

        [XmlIgnore]
        public string Name
        {
            get
            {
                return XlateString.ToString(SerializedName);
            }
            set
            {
                // Compares against the current text, so assigning the same value neither rewrites
                // the XlateString nor raises a revision change.
                if (Name == value)
                    return;
                SerializedName = XlateString.Assign(this, SerializedName, value);
                FireRevisionChanged();
            }
        }
        /// <summary>
        /// Serialized form of Name; Name and Description only read and write through these
        /// XlateString backings.
        /// </summary>
        [XmlElement("Name")]
        internal XlateString SerializedName { set; get; }

        [XmlIgnore]
        public string Description
        {
            get
            {
                return XlateString.ToString(SerializedDescription);
            }
            set
            {
                if (Description != value)
                {
                    SerializedDescription = XlateString.Assign(this, SerializedDescription, value);
                    FireRevisionChanged();
                }
            }
        }
        [XmlElement("Description")]
        internal XlateString SerializedDescription { set; get; }

        public int NumLines
        {
            get
            {
                return ScreenMenuItems.Count;
            }
            set
            {
                // A menu with no item collection ignores the new count.
                if (ScreenMenuItems == null)
                    return;

                // Grows or shrinks the item list to the requested count without raising a revision
                // change. With 22 items and value 20, dif is -2 and RemoveRange(20, 21) removes
                // indices 21 and 20; with value 25, three blank lines are appended.
                int dif = value - ScreenMenuItems.Count;
                if (dif > 0)
                    for (int i = 0; i < dif; i++)
                    {
                        AddBlankLine();
                    }

                if (dif < 0)
                    ScreenMenuItems.RemoveRange(value, ScreenMenuItems.Count - 1);

            }
        }
        [XmlIgnore]
        public MenuGroup Parent
        {
            get
            {
                // Null when the base parent is not a MenuGroup.
                return base.Parent as MenuGroup;
            }
            set
            {
                base.Parent = value;
            }
        }

        // The menu items held by this ScreenMenu
        [XmlElement("ScreenMenuItem", typeof(ScreenMenuItem))]
        public ScreenMenuItemCollection ScreenMenuItems
        {
            get
            {
                return mScreenMenuItemCollection;
            }
        }

        // Starting Line number shown in the ScreenMenu array
        [XmlAttribute]
        public int StartLine
        {
            get
            {
                return mStartLine;
            }
            set
            {
                if (mStartLine == value)
                    return;
                mStartLine = value;
                FireRevisionChanged();
            }
        }
    }
}
