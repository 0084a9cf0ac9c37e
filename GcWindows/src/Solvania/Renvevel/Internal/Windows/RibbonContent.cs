/*
 * One loaded customization file (a menu group) as the ribbon builder reads it: its tabs, panels,
 * macros, tab selectors, quick access toolbars and workspaces by id, and the workspace in use.
 * Ids are compared without regard to case. The static part hands out the shell's own ribbon
 * controls: the control registered under a customization id (a copy, for placing), the quick
 * access toolbar and application menu contents, and the conversion of control styles to the file's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solvania.Renvevel.Windows;
using Solvania.Windows;
using Cui = Solvania.Renvevel.Customization;

namespace Solvania.Renvevel.Internal.Windows
{
    internal class RibbonContent
    {
        private readonly Dictionary<string, Cui.RibbonTabSource> _tabs = new Dictionary<string, Cui.RibbonTabSource>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Cui.RibbonPanelSource> _panels = new Dictionary<string, Cui.RibbonPanelSource>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Cui.MenuMacro> _macros = new Dictionary<string, Cui.MenuMacro>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Cui.RibbonTabSelector> _tabSelectors = new Dictionary<string, Cui.RibbonTabSelector>(StringComparer.OrdinalIgnoreCase);

        public RibbonContent(MenuGroupTypeEnum menuGroupType, string menuGroupName, string fileName, Cui.Workspace workspace)
        {
            MenuGroupType = menuGroupType;
            MenuGroupName = menuGroupName;
            FileName = fileName;
            CurWorkspace = workspace;
        }

        public MenuGroupTypeEnum MenuGroupType { get; }

        public string MenuGroupName { get; }

        /// <summary>The customization file the content was read from.</summary>
        public string FileName { get; }

        public Cui.Workspace CurWorkspace { get; set; }

        public Dictionary<string, Cui.QuickAccessToolbar> QuickAccessToolbarsDic { get; } = new Dictionary<string, Cui.QuickAccessToolbar>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, Cui.Workspace> WoksapcesDic { get; } = new Dictionary<string, Cui.Workspace>(StringComparer.OrdinalIgnoreCase);

        public IEnumerable<Cui.QuickAccessToolbar> QuickAccessToolbars => QuickAccessToolbarsDic.Values;

        public IEnumerable<Cui.Workspace> Woksapces => WoksapcesDic.Values;

        /// <summary>
        /// Reads the section's ribbon, macros and quick access toolbars; the main file also gives
        /// the workspaces. False when the section has no menu group.
        /// </summary>
        public bool InitializeData(Cui.CustomizationSection section, bool isMainGroup)
        {
            Cui.MenuGroup menuGroup = section?.MenuGroup;
            if (menuGroup == null)
                return false;

            _tabs.Clear();
            _panels.Clear();
            _macros.Clear();
            _tabSelectors.Clear();
            QuickAccessToolbarsDic.Clear();
            WoksapcesDic.Clear();

            if (menuGroup.RibbonRoot != null)
            {
                foreach (Cui.RibbonTabSource tab in menuGroup.RibbonRoot.RibbonTabSources)
                    AddById(_tabs, tab.ElementID, tab);
                foreach (Cui.RibbonPanelSource panel in menuGroup.RibbonRoot.RibbonPanelSources)
                    AddById(_panels, panel.ElementID, panel);
                foreach (Cui.RibbonTabSelector selector in menuGroup.RibbonRoot.RibbonTabSelectors)
                    AddById(_tabSelectors, selector.Rule, selector);
            }
            foreach (Cui.MacroGroup macroGroup in menuGroup.MacroGroups)
                foreach (Cui.MenuMacro macro in macroGroup.MenuMacros)
                    AddById(_macros, macro.ElementID, macro);
            foreach (Cui.QuickAccessToolbar qat in menuGroup.QuickAccessToolbars)
                AddById(QuickAccessToolbarsDic, qat.ElementID, qat);
            if (isMainGroup)
            {
                foreach (Cui.Workspace workspace in section.Workspaces)
                    AddById(WoksapcesDic, workspace.Name, workspace);
            }
            return true;
        }

        public Cui.RibbonTabSource GetTabElement(string id) => Find(_tabs, id);

        public Dictionary<string, Cui.RibbonTabSource> GetTabElements() => _tabs;

        public Cui.RibbonPanelSource GetPanelElement(string id) => Find(_panels, id);

        public Cui.MenuMacro GetMacroGroupElement(string id) => Find(_macros, id);

        /// <summary>The tab selector of the rule, such as a contextual tab's rule id.</summary>
        public Cui.RibbonTabSelector GetTabSelector(string rule) => Find(_tabSelectors, rule);

        public Cui.Workspace GetWorkspaceElement(string name) => Find(WoksapcesDic, name);

        private static void AddById<T>(Dictionary<string, T> elements, string id, T element)
        {
            if (!string.IsNullOrEmpty(id) && element != null && !elements.ContainsKey(id))
                elements.Add(id, element);
        }

        private static T Find<T>(Dictionary<string, T> elements, string id) where T : class
        {
            return id != null && elements.TryGetValue(id, out T element) ? element : null;
        }

        #region The shell's own controls

        private static RibbonSupport Support => ControlSupportMgr.Instance.RibbonSupport;

        /// <summary>The quick access toolbar items while a drawing is open.</summary>
        public static QATItemCollection NonZeroDocQAT => Support.DocQATCollection;

        /// <summary>The quick access toolbar items while no drawing is open.</summary>
        public static QATItemCollection ZeroDocQAT => Support.NoDocQATCollection;

        /// <summary>The items the quick access toolbar's customize menu offers.</summary>
        public static QATItemCollection CustomsQAT => Support.CustomsQATCollection;

        /// <summary>The application menu while a drawing is open.</summary>
        public static MenuContent NonZeroDocAppMenu => Support.DocAPMContent;

        /// <summary>
        /// The control registered under the id; with clone, a copy of it, since each place in the
        /// ribbon needs its own. Null for an id that has no control.
        /// </summary>
        public static RibbonItem GetRibbonControl(string id, bool clone)
        {
            RibbonItem item = id == null ? null : Support.GetControl(id);
            return item != null && clone ? item.Clone() : item;
        }

        /// <summary>The quick access toolbar item of the id among those shown while a drawing is open.</summary>
        public static RibbonItem GetNonZeroDocumentQATControl(string id)
        {
            return NonZeroDocQAT?.FirstOrDefault(item => string.Equals(item.Id, id, StringComparison.OrdinalIgnoreCase));
        }

        public static Cui.RibbonSeparatorStyle ConvertControlStyleToCustomizeStyle(RibbonSeparatorStyle style)
        {
            return (Cui.RibbonSeparatorStyle)Enum.Parse(typeof(Cui.RibbonSeparatorStyle), style.ToString());
        }

        /// <summary>A list shown as text only (List) is the file's descriptive style; small images with or without text are the icon styles.</summary>
        public static Cui.RibbonSplitButtonListStyle ConvertControlStyleToCustomizeStyle(RibbonSplitButtonListStyle style)
        {
            switch (style)
            {
                case RibbonSplitButtonListStyle.List:
                    return Cui.RibbonSplitButtonListStyle.Descriptive;
                case RibbonSplitButtonListStyle.SmallWithText:
                    return Cui.RibbonSplitButtonListStyle.IconText;
                default:
                    return Cui.RibbonSplitButtonListStyle.Icon;
            }
        }

        #endregion
    }
}
