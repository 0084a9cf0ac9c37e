/*
 * Defines a double-click action owned by a MenuGroup, plus the DoubleClickCmd type it uses. The
 * action holds a DXF name, a translatable name and description, and a DoubleClickCmd that points
 * at a menu macro. Every constructor except the obsolete parameterless one ends in AddInsert, so
 * building an action also places it in the parent's DoubleClickActions collection, at the given
 * index or at the end. Public setters compare with the current value first and call
 * FireRevisionChanged only on a change. After loading, PostProcess handles the action and then
 * passes the same owner on to its command.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Solvania.Renvevel.Customization
{
    public class DoubleClickAction : CustomizationElement
    {
        private string _dxfName;
        private XlateString _name;
        private XlateString _description;
        private MenuItem _menuItem = null;
        private DoubleClickCmd m_doubleClickCmd;

        [Obsolete("This constructor is for internal use only and may not be available in a later release.")]
        public DoubleClickAction()
            : base(null)
        {
        }

        public DoubleClickAction(MenuGroup parent)
            : this(parent, null, null, null, null, -1)
        {
        }
        public DoubleClickAction(MenuGroup parent, int index)
            : this(parent, null, null, null, null, index)
        {
        }
        public DoubleClickAction(MenuGroup parent, string name)
            : this(parent, name, null, null, null, -1)
        {
        }

        public DoubleClickAction(MenuGroup parent, DoubleClickAction sourceDoubleClickAction)
            : this(parent, sourceDoubleClickAction, -1)
        {
        }

        public DoubleClickAction(MenuGroup parent, string name, int index)
            : this(parent, name, null, null, null, index)
        {
        }

        /// <summary>
        /// A null source throws before anything is copied. The DXF name goes straight into the
        /// field, bypassing the upper-casing setter, and the command comes from the DoubleClickCmd
        /// copy constructor, which clones the source's macro.
        /// </summary>
        public DoubleClickAction(MenuGroup parent, DoubleClickAction sourceDoubleClickAction, int index)
            : base(parent)
        {
            _name = XlateString.Assign(this, null, sourceDoubleClickAction.Name);
            _description = XlateString.Assign(this, null, sourceDoubleClickAction.Description);
            _dxfName = sourceDoubleClickAction.DxfName;
            m_doubleClickCmd = new DoubleClickCmd(this, sourceDoubleClickAction.DoubleClickCmd);
            AddInsert(parent, index);
        }

        private void AddInsert(MenuGroup parent, int index)
        {
            // An index of -1, or one not below the current count, appends. With three actions, for
            // example, index 1 inserts before the second and index 3 appends. A null parent
            // throws.
            if (index > -1 && index < parent.DoubleClickActions.Count)
                parent.DoubleClickActions.Insert(index, this);
            else
                parent.DoubleClickActions.Add(this);
        }

        public DoubleClickAction(MenuGroup parent, string name, string description, string dxfname)
            : this(parent, name, description, dxfname, null)
        {
        }

        public DoubleClickAction(MenuGroup parent, string name, string description, string dxfname, int index)
            : this(parent, name, description, dxfname, null, index)
        {
        }

        public DoubleClickAction(MenuGroup parent, string name, string description, string dxfname, MenuMacro menuMacro)
            : this(parent, name, description, dxfname, menuMacro, -1)
        {
        }

        public DoubleClickAction(MenuGroup parent, string name, string description, string dxfname,
            MenuMacro menuMacro, int index)
            : base(parent)
        {
            _name = XlateString.Assign(this, null, name);
            _description = XlateString.Assign(this, null, description);
            // Stored as given: only the DxfName setter upper-cases, so a lower-case name passed
            // here stays lower-case until it is reassigned.
            _dxfName = dxfname;
            m_doubleClickCmd = new DoubleClickCmd(this, menuMacro);
            AddInsert(parent, index);
        }

        [XmlAttribute]
        public string DxfName
        {
            get
            {
                return _dxfName;
            }
            set
            {
                // The check compares the incoming text before upper-casing, so setting "line" when
                // "LINE" is stored still counts as a change and raises a revision event. A null
                // value throws in ToUpper unless the stored name is also null.
                if (_dxfName != value)
                {
                    _dxfName = value.ToUpper();
                    FireRevisionChanged();
                }
            }
        }

        [XmlElement("Name")]
        internal XlateString SerializedName
        { 
            get { return _name; }
            // Assigns the raw XlateString without raising a revision change, unlike the Name
            // setter.
            set { _name = value; }
        }
        
        [XmlIgnore]
        public string Name
        {
            get { 
                return XlateString.ToString(_name); }
            set 
            {
                if (Name != value)
                {
                    // Passes the existing XlateString to Assign, where the constructors pass null.
                    _name = XlateString.Assign(this, _name, value);
                    FireRevisionChanged();
                }
            }
        }

        [XmlElement("Description")]
        internal XlateString SerializedDescription
        {
            get { return _description; }
            set { _description = value; }
        }
        
        [XmlIgnore]
        public string Description
        {
            get { return XlateString.ToString(_description); }
            set 
            { 
                if (Description != value)
                {
                    _description = XlateString.Assign(this, _description, value);
                    FireRevisionChanged();
                }
            }
        }

        [XmlElement("MenuItem")]
        internal MenuItem MenuItem
        {
            // Reads the command's MenuItem, not the _menuItem field the setter stores, so what is
            // set and what is read back can be different objects.
            get { return m_doubleClickCmd == null ? null : m_doubleClickCmd.MenuItem; }
            set
            {
                _menuItem = value;
                // Without a command, one is made through the obsolete parameterless constructor,
                // with no parent, and given an empty MenuItem before the macro ID is copied in.
                if (m_doubleClickCmd == null)
                {
                    m_doubleClickCmd = new DoubleClickCmd();
                    m_doubleClickCmd.MenuItem = new MenuItem();
                }
                // A null value, or one whose MacroRef is null, throws here.
                m_doubleClickCmd.MacroID = value.MacroRef.MenuMacroID;
            }
        }

        public DoubleClickCmd DoubleClickCmd
        {
            get
            {
                return m_doubleClickCmd;
            }
            set
            {
                // Reference comparison: assigning the same instance again raises no revision
                // change, and the new command's parent is not changed here.
                if (!Object.ReferenceEquals(m_doubleClickCmd, value))
                {
                    m_doubleClickCmd = value;
                    FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// Marks this element as modified.
        /// </summary>
        public override void SetIsModified()
        {
            // Only the DoubleClickActions bit of the parent group is flagged; without a parent
            // nothing is recorded.
            if (Parent != null)
                ((MenuGroup)Parent).SetModifiedItems(MenuGroup.ItemsCollection.DoubleClickActions);
        }

        internal override void PostProcess(ElementBase mr)
        {
            // The base call receives null when mr is not a MenuGroup, while the command still gets
            // mr unchanged.
            base.PostProcess(mr as MenuGroup);

            if (DoubleClickCmd != null)
                DoubleClickCmd.PostProcess(mr);
        }

        [XmlIgnore]
        public new MenuGroup Parent
        {
            get { return base.Parent as MenuGroup; }
            set { base.Parent = value; }
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
    }
    
    /// <summary>
    /// A reference from a double-click action to the menu macro it runs, identified by the macro's
    /// ElementID.
    /// </summary>
    public class DoubleClickCmd : CustomizationReference
    {
        [Obsolete("This constructor is for internal use only and may not be available in a later release.")]
        public DoubleClickCmd()
            : base(null)
        {
        }

        public DoubleClickCmd(DoubleClickAction parent)
            : base(parent)
        {
        }

        public DoubleClickCmd(DoubleClickAction parent, MenuMacro menuMacro)
            : base(parent, menuMacro == null ? null : menuMacro.ElementID)
        {
        }

        public DoubleClickCmd(DoubleClickAction parent, DoubleClickCmd sourceDoubleClickCmd)
            : base(parent)
        {
            // Leaves the reference without a macro when there is no parent, no source, or no macro
            // on the source.
            if (Parent == null || sourceDoubleClickCmd == null || sourceDoubleClickCmd.MenuMacroReference == null)
                return;
            // Points at the macro that CloneMenuMacro returns instead of at the source's own
            // macro.
            MenuMacro menuMacro = parent.CustomizationSection.CloneMenuMacro(sourceDoubleClickCmd.MenuMacroReference, false);
            MacroID = menuMacro.ElementID;
        }

        internal override void PostProcess(ElementBase mr)
        {
            base.PostProcess(mr as MenuGroup);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
    }
}
