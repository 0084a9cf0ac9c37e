/*
 * Keeps a menu group's tool panels in an ordered list and finds, names and post-processes them by
 * Name or alias, comparing case-insensitively. The ToolPanel constructors register each new panel
 * with its group's ToolPanels collection, so building a panel also adds it to that list. After
 * loading, the collection's PostProcessCollection gives each panel without aliases a unique name
 * and alias. ToolPanelRef holds a panel's first alias as a reference from a Panel, and changing
 * its reference or parent fires a revision change.
 */
using System;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Serialized with ToolPanelRoot as the root element name; the parameterless constructor passes
    /// a null owner, while the other ties the collection to its menu group.
    /// </summary>
    [XmlRoot("ToolPanelRoot")]
    public class ToolPanelCollection : MenuGroupItemsCollection
    {
        /// <summary>
        /// Prefix for generated names: NextName appends 1, 2, 3 and so on, so the first candidate
        /// is TOOL_PANEL_1.
        /// </summary>
        const string mpToolPanelPrdfix = "TOOL_PANEL_";
        internal ToolPanelCollection(): base(null)
        {
        }

        
        internal ToolPanelCollection(MenuGroup owner)
            : base(owner)
        {
        }

        public ToolPanel this[int index]
        {
            get
            {
                // The stored item is cast with as, so an entry that is not a ToolPanel reads back
                // as null instead of throwing.
                return List[index] as ToolPanel;
            }
            set
            {
                List[index] = value;
            }
        }

        public StringCollection AllAliases
        {
            get
            {
                // Builds a fresh list on every call, skipping null panels and null aliases and
                // keeping first-seen order. Every entry is upper-cased before the case-sensitive
                // Contains check, so aliases that differ only in case collapse into one: tp1 and
                // TP1 yield a single TP1.
                StringCollection aliases = new StringCollection();
                foreach (ToolPanel toolpanel in List)
                {
                    if (toolpanel != null)
                    {
                        foreach (string it in toolpanel.Aliases)
                        {
                            if (it != null)
                            {
                                string toolpanelName = it.ToUpper();
                                if (!aliases.Contains(toolpanelName))
                                {
                                    aliases.Add(toolpanelName);
                                }
                            }
                        }
                    }
                }
                return aliases;
            }
        }

        public void Add(ToolPanel item)
        {
            // Outside parsing, a panel already in the list is ignored; while the section is
            // parsing, duplicates are appended as they are read.
            if (!CustomizationSection.IsParsing && Contains(item))
            {
                return;
            }
            List.Add(item);
            return;
        }

        public bool AddToolPanel(ToolPanel toolpanel, object obj)
        {
            // Inserts the panel just before obj when obj is in the list; a null or absent obj
            // means append. The method returns true in both cases.
            int index = obj != null ? List.IndexOf(obj) : -1;

            if (obj != null && (index != -1))
            {
                List.Insert(index, toolpanel);
                return true;
            }
            List.Add(toolpanel);

            return true;
        }

        public bool Contains(ToolPanel value)
        {
            return List.Contains(value);
        }

        public void CopyTo(ToolPanel[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(ToolPanel value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, ToolPanel value)
        {
            List.Insert(index, value);
        }

        public ToolPanel FindToolPanelWithAlias(string toolpanelAlias)
        {
            // Returns the first panel in list order that has an alias equal to the argument,
            // ignoring case. Returns null when nothing matches or the argument is null.
            if (toolpanelAlias != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    ToolPanel toolpanel = List[i] as ToolPanel;
                    if (toolpanel != null)
                    {
                        foreach (var it in toolpanel.Aliases)
                        {
                            if (((string)it).Equals(toolpanelAlias, StringComparison.OrdinalIgnoreCase))
                            {
                                return toolpanel;
                            }
                        }
                    }
                }
            }
            return null;
        }

        public ToolPanel FindToolPanelWithName(string toolpanelName)
        {
            // Same search by Name, skipping panels whose Name is null.
            if (toolpanelName != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    ToolPanel toolpanel = List[i] as ToolPanel;
                    if ((toolpanel != null) && (toolpanel.Name != null) && (toolpanel.Name.Equals(toolpanelName, StringComparison.OrdinalIgnoreCase)))
                    {
                        return toolpanel;
                    }
                }
            }
            return null;
        }

        // Check to see if a toolpanelName is unused within this group
        public bool IsNameFree(string toolpanelName)
        {
            // A null name counts as not free, so it is never handed out. Any panel whose Name
            // matches, ignoring case, makes the name taken. Aliases are not checked here.
            if (toolpanelName != null)
            {
                foreach (ToolPanel toolpanel in List)
                {
                    if (toolpanel.Name != null)
                    {
                        if (toolpanel.Name.Equals(toolpanelName, StringComparison.OrdinalIgnoreCase))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        public string NextName()
        {
            // Tries TOOL_PANEL_1 up to TOOL_PANEL_9999 and returns the first one IsNameFree
            // accepts. If TOOL_PANEL_1 and TOOL_PANEL_2 are in use, TOOL_PANEL_3 is returned; if
            // all 9999 are taken, null is returned.
            for (int i = 1; i < 10000; i++)
            {
                string tpName = mpToolPanelPrdfix + i.ToString();
                if (IsNameFree(tpName))
                {
                    return tpName;
                }
            }
            return null;
        }

        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        public void Remove(ToolPanel toolpanel)
        {
            // Removing a panel that is not in the list does nothing.
            if (List.Contains(toolpanel))
            {
                List.Remove(toolpanel);
            }

        }
        private void CopyFrom(object obj)
        {
            if (!obj.GetType().ToString().Equals(obj.GetType().ToString()))
            {
                return;
            }
            ToolPanelCollection toolpanelColl = obj as ToolPanelCollection;
            foreach (ToolPanel toolpanel in toolpanelColl.List)
            {
                this.Add(toolpanel);
            }
        }

        internal override void PostProcessCollection(MenuGroup owner)
        {
            // Runs the base post-processing first, then each panel's PostProcess with the owning
            // group. That second step is where panels without aliases get a unique name and an
            // alias.
            base.PostProcessCollection(owner);
            foreach (var it in List)
            {
                ((ToolPanel)it).PostProcess(owner);
            }
        }

        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
        {

            return base.Clone(source, insertBefore, ref action);
        }
    }

    // Toolpanel Reference
    public class ToolPanelRef : VersionableElement
    {
        /// <summary>
        /// Backing field for PanelReference.
        /// </summary>
        string mpUID;
        internal ToolPanelRef()
            : base(null)
        {
        }

        public ToolPanelRef(ToolPanel tp, Panel parent, PanelPosition ps)
            : base(parent)
        {
            // Takes the referenced panel's first alias as the reference; a panel with no aliases
            // leaves PanelReference null.
            if (tp.Aliases.Count > 0)
            {
                PanelReference = tp.Aliases[0];
            }
        }

        [XmlAttribute]
        public string PanelReference
        {
            get => mpUID;
            set
            {
                // Only a real change of value fires a revision change, so assigning the same
                // reference again fires nothing.
                if (mpUID != value)
                {
                    mpUID = value;
                    FireRevisionChanged();
                }
            }
        }

        // following is needed to avoid having to cast the parent whe adding things from Copy 

        [XmlIgnore]
        public new Panel Parent
        {
            get => base.Parent as Panel;
            set
            {
                // Same rule for the parent: the revision change fires only when the parent
                // actually changes.
                if ((value != Parent))
                {
                    base.Parent = value;
                    FireRevisionChanged();
                }
            }
        }
    }

    //ToolPanel class
    public class ToolPanel : Toolbar, ICustomizationContainer
    {
        internal ToolPanel()
            : base(true)
        {
        }

        public ToolPanel(MenuGroup parent)
            : this(parent, false)
        {
        }

        public ToolPanel(MenuGroup parent, bool bForFlyout)
            : base(true, parent)
        {
            // The default name is the key string plus a counter. The counter keeps rising while
            // the name is used as a panel Name or alias in the group: with CSTW_DefaultTPName1
            // taken, CSTW_DefaultTPName2 is tried. Parent must already point at the owning group,
            // since the loop reads Parent.ToolPanels.
            string name = null;
            string resxKey = bForFlyout ? "CSTW_DefaultFlyoutName" : "CSTW_DefaultTPName";

            int i = 1;
            do
            {
                name = resxKey + i.ToString();
                i = i + 1;
            }
            while (!Parent.ToolPanels.IsNameFree(name) || (Parent.ToolPanels.FindToolPanelWithAlias(name) != null));

            Name = name;
            // InitGuts sets the name again, adds it as the first alias and appends the panel to
            // the group's ToolPanels.
            InitGuts(name, null, null, parent, -1);
        }

        public ToolPanel(string name, MenuGroup parent)
            : base(true, parent)
        {
            InitGuts(name, null, null, parent, -1);
        }

        internal ToolPanel(Toolbar toolbarIn, MenuGroup parent, int index)
            : base(true, parent)
        {
            // Copies the name, description and every alias from the toolbar but adds no alias of
            // its own. A toolbar without aliases therefore gives a panel without aliases until
            // PostProcess assigns one.
            this.Name = toolbarIn.Name;
            this.Description = toolbarIn.Description;

            foreach (string it in toolbarIn.Aliases)
            {
                Aliases.Add(it);
            }

            // The element ID is taken over only when it differs ignoring case, so an ID that
            // already matches in another case keeps its current spelling.
            if (!Util.IsEqualNoCase(this.ElementID, toolbarIn.ElementID))
            {
                this.ElementID = toolbarIn.ElementID;
            }

            // An index of -1, or one at or past the end, appends. With 3 panels, index 5 makes
            // this the fourth panel, while index 1 inserts it before the current second panel.
            if (index <= -1 || index >= Parent.ToolPanels.Count)
            {
                Parent.ToolPanels.Add(this);
            }
            else
            {
                Parent.ToolPanels.Insert(index, this);
            }
        }

        public ToolPanel(ToolPanel toolpanelIn, MenuGroup parent, int index)
            : this((Toolbar)toolpanelIn, parent, index)
        {
            // all handled in the Toolbar-based constructor
        }

        public ToolPanel(string name, string description, string UID, MenuGroup parent)
            : base(true, parent)
        {
            InitGuts(name, description, UID, parent, -1);
        }

        /// <summary>
        /// Every caller in this class passes -1 as the index, so the panel is appended. A supplied
        /// UID replaces ElementID only when it is not null.
        /// </summary>
        void InitGuts(string name, string description, string UID, MenuGroup parent, int index)
        {
            Name = name;
            Description = description;
            if (UID != null)
            {
                ElementID = UID;
            }

            Aliases.Add(name);
            if (index <= -1 || index >= Parent.ToolPanels.Count)
            {
                Parent.ToolPanels.Add(this);
            }
            else
            {
                Parent.ToolPanels.Insert(index, this);
            }
        }

        public int indexOfRowStart(int row)
        {
            // Rows are numbered from 1 and separated by row-break buttons. The loop walks the
            // items counting breaks and stops just past the break that begins the requested row.
            // For items A, Break, B, C, Break, D: row 1 gives 0, row 2 gives 2 (B) and row 3 gives
            // 5 (D). A row beyond the last gives ToolbarItems.Count.
            int startOfRow = 1;
            int index = 0;

            while (startOfRow < row && index < ToolbarItems.Count)
            {
                if (ToolbarItems[index] is ToolbarButton button && button.IsRowBreak)
                {
                    startOfRow++;
                }

                index++;
            }
            return index;
        }

        public int indexOfRowBreak(int row)
        {
            // Returns the index of the break that closes a row, one before the next row's start.
            // With the items above, row 1 gives 1 and row 2 gives 4. The last row has no closing
            // break, so it and any higher row return ToolbarItems.Count, which is 6.
            if (row >= Rows)
            {
                return ToolbarItems.Count;
            }
            return (indexOfRowStart(row + 1) - 1);
        }

        public override void SetIsModified()
        {
            // Records the change on the parent group as a DashboardToolPanels modification; with
            // no parent, nothing is recorded.
            if (Parent != null)
            {
                Parent.SetModifiedItems(MenuGroup.ItemsCollection.DashboardToolPanels);
            }
        }

        #region Post Process

        internal override void PostProcess(ElementBase tbr)
        {
            // Each item is post-processed with this panel as its owner before the panel's own name
            // is checked.
            base.PostProcess(tbr);
            foreach (var it in ToolbarItems)
            {
                ((CustomizationElement)it).PostProcess(this);
            }

            // A panel with no aliases gets one from its Name. The Name is first replaced by
            // NextName when it is null, or when the first panel found with that name (ignoring
            // case) is a different panel. The ?? this makes a name found on no panel count as this
            // panel's own. Example: of two panels both named X, the second one processed is
            // renamed to the next free TOOL_PANEL_n.
            if (Aliases.Count <= 0)
            {
                if (Name == null || !ReferenceEquals(Parent.ToolPanels.FindToolPanelWithName(Name) ?? this, this))
                {
                    Name = Parent.ToolPanels.NextName();
                }
                Aliases.Add(Name);
            }

            // Registers the UIDs already carried by the description and name strings with the
            // section's UID table; null strings are skipped there.
            CustomizationSection.UIDTable.PostProcessXlateString(SerializedDescription);
            CustomizationSection.UIDTable.PostProcessXlateString(SerializedName);
        }
        #endregion Post Process

        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #region BaseClass Hides and Virtual methods
        [XmlIgnore]
        public new MenuGroup Parent
        {
            // Hides the base Parent with the MenuGroup type; when the base parent is not a
            // MenuGroup, this returns null.
            get => base.Parent as MenuGroup;

            set => base.Parent = value;
        }

        public int Rows
        {
            get
            {
                // Starts at one row and adds one per row-break button, so an empty panel, or one
                // without breaks, has 1 row; the six-item example above has 3.
                int indexOfRow = 1;
                foreach (var it in ToolbarItems)
                {
                    if ((it is ToolbarButton) && (it as ToolbarButton).IsRowBreak)
                    {
                        indexOfRow++;
                    }
                }

                return indexOfRow;
            }

            internal set
            {
                // deprecated attribute
            }
        }
        #endregion BaseClass Hides and Virtual methods
    }
}
