/*
 * Represents one menu group. It creates and owns every customization collection (menus, toolbars,
 * ribbon, workspaces, shortcuts and others), each built with the group as owner, and keeps its
 * Name and DisplayName on the MenuGroupRoot. PostProcess, applied after loading, replaces any
 * collection left null with an empty one and post-processes each in a fixed order, then strips an
 * ampersand from macro names. Modification is tracked as one bit per ItemsCollection value, and
 * both setting and clearing bits notify the CustomizationSection. Change events are raised through
 * Fire methods that return early when nothing is subscribed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.ComponentModel.Design;

namespace Solvania.Renvevel.Customization
{
    [XmlType("MenuGroups")]
    public class MenuGroup: ElementBase
    {
        /// <summary>
        /// Each value doubles as a bit index into the modified-items array. The eighteen members
        /// run from 0 to 17, below ArraySize, and inserting a member shifts the bit of every member
        /// after it.
        /// </summary>
        public enum ItemsCollection
        {
            Accelerators,
            DashboardPanelSets,
            DashboardToolPanels,
            DigitizerButtons,
            DoubleClickActions,
            ImageMenus,
            MacroGroups,
            MouseButtons,
            QuickPropertiesObjectTypes,
            RolloverTooltipObjectTypes,
            PopMenus,
            RibbonRoot,
            ScreenMenus,
            TabletMenus,
            TemporaryOverrides,
            Toolbars,
            QuickAccessToobars,
            LspFile
        };

        public event ShortcutKeyChangedEventHandler ShortcutKeyChanged;
        public event MenuGroupNameChangedEventHandler MenuGroupNameChanged;
        public event MacroNameChangedEventHandler MacroNameChanged;
        public event DoubleClickDxfNameChangedEventHandler DoubleClickDxfNameChanged;
        private MenuGroupRoot _macroGroupRoot = null;
        /// <summary>
        /// Created on the first SetModifiedItems call; while it is null, every IsModified query
        /// returns false.
        /// </summary>
        private BitArray _modifiedItems = null;
        /// <summary>
        /// Must stay above the highest ItemsCollection value, or SetModifiedItems and IsModified
        /// index past the BitArray and throw ArgumentOutOfRangeException.
        /// </summary>
        private const int ArraySize = 20;

        /// <summary>
        /// Leaves the group without a name; one can only come later through the Name setter.
        /// </summary>
        internal MenuGroup()
            : base(null)
        {
            InitGuts();
        }

        internal MenuGroup(CustomizationSection parent)
            : this(null, parent)
        {
        }

        internal MenuGroup(string name, CustomizationSection parent)
            : base(parent)
        {
            // InitGuts must run first because the Name setter writes into MacroGroupRoot and
            // silently ignores the value while that root is null.
            InitGuts();
            Name = name;
        }

        private void InitGuts()
        {
            // Header and WorkspaceRoot are created before the line that links their workspace
            // collections. The digitizer and mouse collections get the BUTTONS and AUX prefixes,
            // and the two object-type collections differ only in the flag passed: false for quick
            // properties, true for rollover tooltips.
            Header = new HeaderRoot(this);
            RibbonRoot = new RibbonRoot(this);
            WorkspaceRoot = new WorkspaceRoot(this);
            // The header's workspaces, where new workspaces go, are the ones the workspace part saves.
            Header.Section.Workspaces = WorkspaceRoot.Workspaces;
            MacroGroupRoot = new MenuGroupRoot(this);
            Accelerators = new AcceleratorCollection(this);
            DoubleClickActions = new DoubleClickCollection(this);
            ImageMenus = new ImageMenuCollection(this);
            PopMenus = new PopMenuCollection(this);
            PanelSets = new PanelSetCollection(this);
            QuickAccessToolbars = new QuickAccessToolbarCollection(this);
            QuickPropertiesObjectTypes = new ObjectTypeCollection(this, false);
            RolloverTooltipObjectTypes = new ObjectTypeCollection(this, true);
            ScreenMenus = new ScreenMenuCollection(this);
            Toolbars = new ToolbarCollection(this);
            TemporaryOverrides = new TemporaryOverrideCollection(this);
            TabletMenus = new TabletMenuCollection(this);
            ToolPanels = new ToolPanelCollection(this);
            LspFiles = new LspFileCollection(this);
            DigitizerButtons = new DigitizerButtonGroupCollection(this, BUTTONPREFIX.BUTTONS);
            MouseButtons = new MouseButtonGroupCollection(this, BUTTONPREFIX.AUX);
        }

        /// <summary>
        /// Reads and writes through MacroGroupRoot. The getter returns null when there is no root,
        /// and values rejected by Util.IsEmpty are dropped, so the name cannot be cleared this way.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string Name
        {
            get
            {
                if (MacroGroupRoot != null)
                    return MacroGroupRoot.Name;
                else
                    return null;
            }
            set
            {
                if (Util.IsEmpty(value) || MacroGroupRoot == null)
                    return;

                MacroGroupRoot.Name = value;
            }
        }

        /// <summary>
        /// Same rules as Name, applied to the root's display name.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (MacroGroupRoot != null)
                    return MacroGroupRoot.DisplayName;
                else
                    return null;
            }
            set
            {
                if (Util.IsEmpty(value) || MacroGroupRoot == null)
                    return;

                MacroGroupRoot.DisplayName = value;
            }
        }

        public bool IsModified(ItemsCollection ic)
        {
            // Reads the bit for the given collection; DoubleClickActions, for example, is bit 4.
            return _modifiedItems != null && _modifiedItems[(int)ic];
        }

        public MacroGroup FindMacroGroup(string groupName)
        {
            if (MacroGroups == null || string.IsNullOrEmpty(groupName))
                return null;

            // The first group whose name matches is returned; string.Equals here is ordinal and
            // case-sensitive.
            foreach (MacroGroup macroGroup in MacroGroups) {
                if (string.Equals(macroGroup.Name, groupName))
                    return macroGroup;
            }
            return null;
        }

        public void SetModifiedItems(ItemsCollection ic)
        {
            // The array starts with all bits clear. The section's modified event fires on every
            // call, even when the bit was already set.
            if (_modifiedItems == null)
                _modifiedItems = new BitArray(ArraySize, false);
            _modifiedItems[(int)ic] = true;
            CustomizationSection.FireModifiedEvent();
        }

        [XmlIgnore]
        [Description("CUI")]
        internal HeaderRoot Header { get; set; }

        [XmlIgnore]
        [Description("CUI")]
        internal WorkspaceRoot WorkspaceRoot { get; set; }

        [XmlIgnore]
        [Description("CUI")]
        internal MenuGroupRoot MacroGroupRoot {
            get;
            set;
        }

        /// <summary>
        /// Delegates to MacroGroupRoot; without a root the getter returns null and the setter
        /// discards the value.
        /// </summary>
        public MacroGroupCollection MacroGroups {
            get
            {
                if (MacroGroupRoot != null)
                    return MacroGroupRoot.MacroGroupCollection;
                else
                    return null;
            }

            internal set
            {
                if (MacroGroupRoot != null)
                    MacroGroupRoot.MacroGroupCollection = value;
            }
        }

        public AcceleratorCollection Accelerators { get; internal set; }

        [Description("CUI")]
        internal PanelSetCollection PanelSets { get; set; }

        /// <summary>
        /// The first panel set stands in for the dashboard; an empty PanelSets gives null.
        /// </summary>
        public PanelSet DashboardPanelSet
        {
            get
            {
                if (PanelSets.Count > 0)
                    return PanelSets[0];
                return null;
            }
        }

        public DigitizerButtonGroupCollection DigitizerButtons { get; internal set; }
        
        public DoubleClickCollection DoubleClickActions { get; internal set; }

        public ImageMenuCollection ImageMenus { get; internal set; }

        public ToolbarCollection Toolbars { get; internal set; }

        public LspFileCollection LspFiles { get; internal set; }

        public MouseButtonGroupCollection MouseButtons { get; internal set; }

        public ObjectTypeCollection QuickPropertiesObjectTypes { get; internal set; }

        [XmlElement("RolloverTooltipRoot")]
        public ObjectTypeCollection RolloverTooltipObjectTypes { get; internal set; }

        public QuickAccessToolbarCollection QuickAccessToolbars { get; private set; }

        public ToolPanelCollection ToolPanels { get; internal set; }

        public PopMenuCollection PopMenus { get; internal set; }

        public RibbonRoot RibbonRoot { get; internal set; }

        public TemporaryOverrideCollection TemporaryOverrides { get; internal set; }

        public ScreenMenuCollection ScreenMenus { get; internal set; }

        public TabletMenuCollection TabletMenus { get; internal set; }

        internal override void PostProcess(ElementBase mr)
        {
            // The base call receives null when mr is not a CustomizationSection. Each collection
            // below is given an empty instance if it is null before its PostProcessCollection
            // runs.
            base.PostProcess(mr as CustomizationSection);
            if (MacroGroups == null)
                MacroGroups = new MacroGroupCollection(this); // force empty collection to exist
            else
                foreach (MacroGroup mmg in MacroGroups)
                    mmg.PostProcess(this);
            Accelerators = Accelerators ?? new AcceleratorCollection(this);
            Accelerators.PostProcessCollection(this);

            TemporaryOverrides = TemporaryOverrides ?? new TemporaryOverrideCollection(this);
            TemporaryOverrides.PostProcessCollection(this);

            // A collection made by a parameterless constructor, as the digitizer one shows, gets
            // no prefix from it, so an existing collection has its prefix set here before
            // post-processing.
            if (MouseButtons == null)
                MouseButtons = new MouseButtonGroupCollection(this, BUTTONPREFIX.AUX);
            else
                MouseButtons._internalPrefix = BUTTONPREFIX.AUX;

            MouseButtons.PostProcessCollection(this);

            if (DigitizerButtons == null)
                DigitizerButtons = new DigitizerButtonGroupCollection(this, BUTTONPREFIX.BUTTONS);
            else
                DigitizerButtons._internalPrefix = BUTTONPREFIX.BUTTONS;

            DigitizerButtons.PostProcessCollection(this);

            PopMenus = PopMenus ?? new PopMenuCollection(this);
            PopMenus.PostProcessCollection(this);

            Toolbars = Toolbars ?? new ToolbarCollection(this);
            Toolbars.PostProcessCollection(this);

            ToolPanels = ToolPanels ?? new ToolPanelCollection(this);
            ToolPanels.PostProcessCollection(this);

            PanelSets = PanelSets ?? new PanelSetCollection(this);
            PanelSets.PostProcessCollection(this);

            RibbonRoot = RibbonRoot ?? new RibbonRoot(this);
            RibbonRoot.PostProcess(this);

            ScreenMenus = ScreenMenus ?? new ScreenMenuCollection(this);
            ScreenMenus.PostProcessCollection(this);

            ImageMenus = ImageMenus ?? new ImageMenuCollection(this);
            ImageMenus.PostProcessCollection(this);

            TabletMenus = TabletMenus ?? new TabletMenuCollection(this);
            TabletMenus.PostProcessCollection(this);

            LspFiles = LspFiles ?? new LspFileCollection(this);
            LspFiles.PostProcessCollection(this);

            DoubleClickActions = DoubleClickActions ?? new DoubleClickCollection(this);
            DoubleClickActions.PostProcessCollection(this);

            QuickAccessToolbars = QuickAccessToolbars ?? new QuickAccessToolbarCollection(this);
            QuickAccessToolbars.PostProcessCollection(this);

            QuickPropertiesObjectTypes = QuickPropertiesObjectTypes ?? new ObjectTypeCollection(this, false);
            QuickPropertiesObjectTypes.PostProcessCollection(this);
            RolloverTooltipObjectTypes = RolloverTooltipObjectTypes ?? new ObjectTypeCollection(this, true);
            RolloverTooltipObjectTypes.PostProcessCollection(this);

            // Runs after every collection, once the macro groups have been post-processed.
            UpdateMenuMacroName();
         
        }

        /// <summary>
        /// Removes only the first ampersand of each macro name: "&amp;Open" becomes "Open" and
        /// "Save &amp;&amp; Exit" becomes "Save &amp; Exit". A name that would end up empty, such
        /// as "&amp;", is left as it was. Each PostProcess call strips one more, so "A&amp;&amp;B"
        /// turns into "A&amp;B" and then "AB" if it runs twice.
        /// </summary>
        private void UpdateMenuMacroName()
        {
            if (MacroGroups == null)
                return;
            foreach (MacroGroup macroGroup in MacroGroups) {
                if (macroGroup == null)
                    continue;

                foreach (MenuMacro mmitem in macroGroup.MenuMacros) {
                    // Skips null entries, macros without a name and names holding no ampersand.
                    if (mmitem == null || mmitem.macro == null || mmitem.macro.Name == null || !mmitem.macro.Name.Contains("&"))
                        continue;

                    //remove the first '&' from the macro name
                    string name = mmitem.macro.Name;
                    name = name.Remove(name.IndexOf("&"), 1);
                    if (name.Length > 0)
                        mmitem.macro.Name = name;
                }
            }
        }

        /// <summary>
        /// Clears every bit without dropping the array, and notifies the section even when no bit
        /// was ever set.
        /// </summary>
        internal void ClearModifiedItems()
        {
            if (_modifiedItems != null)
                _modifiedItems.SetAll(false);
            CustomizationSection.FireModifiedEvent();
        }

        /// <summary>
        /// Raises the ShortcutKeyChanged event.
        /// </summary>
        /// <param name="shortcutKey">The modified shortcut key</param>
        /// <param name="action">The change that had occured (insert, remove, etc)</param>
        internal void FireShortcutKeyChanged(IShortcutKeyCombo shortcutKey,
            ShortcutKeyChangeAction action)
        {
            // Returning on a null delegate avoids a NullReferenceException when no handler is
            // subscribed.
            if (ShortcutKeyChanged == null)
                return;
            ShortcutKeyChangedEventArgs args =
                new ShortcutKeyChangedEventArgs(shortcutKey, action);
            ShortcutKeyChanged(this, args);
        }

        private void FireMenuGroupNameChanged(string oldName)
        {
            // Sends the group as sender with only the old name in the arguments.
            if (MenuGroupNameChanged == null)
                return;
            MenuGroupNameChangedEventArgs args = new MenuGroupNameChangedEventArgs(oldName);
            MenuGroupNameChanged(this, args);
        }

        /// <summary>
        /// Raises the MacroNameChanged event.
        /// </summary>
        /// <param name="macro">The modified macro </param>
        /// <param name="oldMacroName">The previous name of the macro</param>
        public void FireMacroNameChanged(Macro macro, string oldMacroName)
        {
            // Subscribers get the group as sender and the macro with its earlier name.
            if (MacroNameChanged == null)
                return;
            MacroNameChangedEventArgs args = new MacroNameChangedEventArgs(macro, oldMacroName);
            MacroNameChanged(this, args);
        }

        /// <summary>
        /// Fires the DoubleClickName changed event for the menugroup
        /// </summary>
        /// <param name="doubleClickAction">The modified DoubleClickAction</param>
        /// <param name="oldActionName">Name of the old doubleclick</param>
        public void FireDoubleClickDxfNameChanged(DoubleClickAction doubleClickAction, string oldActionName)
        {
            if (DoubleClickDxfNameChanged == null)
                return;
            DoubleClickDxfNameChangedEventArgs args = new DoubleClickDxfNameChangedEventArgs(doubleClickAction, oldActionName);
            // Unlike the other Fire methods here, the sender is the changed action, not the menu
            // group.
            DoubleClickDxfNameChanged(doubleClickAction, args);
        }

        [XmlIgnore]
        internal static FileVersion currentFileVersion;
    }
}
