/*
 * Builds WPF ribbon tabs, panels and items from customization content cached per menu group, and
 * shows or hides contextual tabs as the selection or certain system variables change. One shared
 * instance holds several pieces of state: the group cache (RibbonMenuGroup), the name of the main
 * group, a table of nine contextual-panel rules, and the rule and trigger of the array tab
 * currently open. A contextual update runs a rule's predicate, asks the main group's RibbonContent
 * for that rule's tab selector, then finds or builds the ribbon tab and shows or hides it. Tab
 * building goes from the tab source to its panel sources and then to items, each built by
 * CreateRibbonItem and wired to commands, images and tooltips. The contextual methods return early
 * until MainCuiGroupName names a cached group.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using Solvania.Windows;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Customization;
using Solvania.Renvevel.Windows.Data;
using Cui = Solvania.Renvevel.Customization;
using UI = Solvania.Windows;
using Orientation = System.Windows.Controls.Orientation;
using RibbonSeparatorStyle = Solvania.Renvevel.Customization.RibbonSeparatorStyle;

namespace Solvania.Renvevel.Internal.Windows
{
    /// <summary>
    /// Reached only through Instance, and the constructor is private, so the group cache,
    /// contextual rules and array-tab state below are shared by all callers.
    /// </summary>
    internal class RibbonConstructor
    {
        /// <summary>
        /// The singleton instance of the RibbonConstructor
        /// </summary>
        private static RibbonConstructor _instance = new RibbonConstructor();

        /// <summary>
        /// The accessor to the singleton instance.
        /// </summary>
        public static RibbonConstructor Instance => _instance;

        /// <summary>
        /// This is the instructor of RibbonConstructor.
        /// </summary>
	    private RibbonConstructor()
        {
            if (_contextualPanelInfos == null)
            {
                // The rule table is built once per instance, and UpdateContextualPanel checks it
                // in this order. The first three entries react to selection changes and take a
                // parameterless predicate. The last six react to system variable changes and pair
                // a variable name with a predicate that is later called with that name. Both
                // BlockEditor entries watch the same variable, and their predicates split on
                // whether constraints are loaded, so for one state at most one of those two tabs
                // is shown.
                _contextualPanelInfos = new ContextualPanelInfo[]
                {
                    new ContextualPanelInfo(RuleIdGradientSelected, TriggerReason.Selection, "HatchEdit", IsSelectHatchObject),
                    new ContextualPanelInfo(RuleIdRasterImageSelected, TriggerReason.Selection, "Image", IsSelectRasterImage),
                    new ContextualPanelInfo(RuleIdTableCellSelected, TriggerReason.Selection, "TableCell", IsTableCellSelected),

                    new ContextualPanelInfo(RuleIdBlockEditorInProgress, TriggerReason.SystemVar, "BlockEditor", SysVarBlockEditor, IsShowBlockEditorRibbon),
                    new ContextualPanelInfo(RuleIdBlockEditorInProgressNew, TriggerReason.SystemVar, "BlockEditorNew", SysVarBlockEditor, IsShowBlockEditorNewRibbon),
                    new ContextualPanelInfo(RuleIdRefEditInProgress, TriggerReason.SystemVar, "RefEdit", SysVarRefEditName, IsNeedShowDynRibbon),
                    new ContextualPanelInfo(RuleIdAssocArrayEditInProgress, TriggerReason.SystemVar, "ArrayEdit", SysVarArrayEditState, IsNeedShowDynRibbon),
                    new ContextualPanelInfo(RuleIdTextEditorInProgress, TriggerReason.SystemVar, "MText", SysVarTextEditor, IsNeedShowDynRibbon),
                    new ContextualPanelInfo(RuleIdHatchCreation, TriggerReason.SystemVar, "HatchCreation", SysVarHatchCreation, IsNeedShowDynRibbon),
                };
            }
        }

        /// <summary>
        /// Returns the per-group content cache that GetRibbonContentByGroupName, MergeRibbonTab,
        /// IsMergeWSRibbonTabSourceReference and CreateActiveTabContent look groups up in. The
        /// getter creates an empty dictionary only when the field is null.
        /// </summary>
        internal Dictionary<string, RibbonContent> RibbonMenuGroup
        {
            get
            {
                if (_cuixFileGroups == null)
                {
                    _cuixFileGroups = new Dictionary<string, RibbonContent>();
                }
                return _cuixFileGroups;
            }
        }

        /// <summary>
        /// Names the group whose content supplies the contextual and array tab selectors.
        /// UpdateContextualPanel and HideAllSelectionDynPanel do nothing while it is null or empty.
        /// </summary>
        public string MainCuiGroupName { get; set; }

        /// <summary>
        /// Read from ComponentManager on every access rather than stored, so each method acts on
        /// the ribbon that is current at call time.
        /// </summary>
        private UI.RibbonControl RibbonControl => ComponentManager.Ribbon;

        #region Contextal panel declaration
        /// <summary>
        /// These rule ids are used both as keys of the rule table and as the names passed to
        /// RibbonContent.GetTabSelector, which finds the tabs a rule opens.
        /// </summary>
        internal const string RuleIdGradientSelected = "AcGradientSelected";
        internal const string RuleIdRasterImageSelected = "AcRasterImageSelected";
        internal const string RuleIdTableCellSelected = "AcTableCellSelected";
        internal const string RuleIdBlockEditorInProgress = "AcBlockEditorInProgress";
        internal const string RuleIdBlockEditorInProgressNew = "AcBlockEditorInProgressNew";
        internal const string RuleIdRefEditInProgress = "AcRefEditInProgress";
        internal const string RuleIdAssocArrayEditInProgress = "AcAssocArrayEditInProgress";
        internal const string RuleIdTextEditorInProgress = "AcTextEditorInProgress";
        internal const string RuleIdHatchCreation = "AcHatchCreation";
        /// <summary>
        /// These system variable names are matched against the sysVal argument of
        /// UpdateContextualPanel and read by IsNeedShowDynRibbon.
        /// </summary>
        internal const string SysVarBlockEditor = "BLOCKEDITOR";
        internal const string SysVarRefEditName = "REFEDITNAME";
        internal const string SysVarArrayEditState = "ARRAYEDITSTATE";
        internal const string SysVarTextEditor = "TEXTEDITOR";
        internal const string SysVarHatchCreation = "HATCHCREATION";

        /// <summary>
        /// Ids of contextual ribbon tabs looked up with RibbonControl.FindTab; the code reaches
        /// them through ContextPanelTabIds.
        /// </summary>
        internal const string TabIdMText = "ID_MText_Tab";
        internal const string TabIdHatchEdit = "RBN_01738281";
        internal const string TabIdImage = "ID_CTS-Image";
        internal const string TabIdTableCell = "ID_TableTab";

        /// <summary>
        /// The flag values are distinct powers of two, so they can be combined. ContextPanelTabIds
        /// has keys only for the single flags, so neither a combined value nor None can be used to
        /// look up a tab id.
        /// </summary>
        [Flags]
        internal enum ContextPanelType
        {
            None = 0x0000,
            MText = 0x0001,
            HatchEdit = 0x0002,
            Image = 0x0004,
            TableCell = 0x0008
        }

        /// <summary>
        /// Maps each single contextual panel kind to its tab id. SpecialContextualPanelShow and the
        /// IsMTextTab, IsHatchEditTab and IsImageTab helpers read it. The indexer throws
        /// KeyNotFoundException for a key not listed here.
        /// </summary>
        internal static readonly Dictionary<ContextPanelType, string> ContextPanelTabIds = new Dictionary<ContextPanelType, string>
        {
            [ContextPanelType.MText] = TabIdMText,
            [ContextPanelType.HatchEdit] = TabIdHatchEdit,
            [ContextPanelType.Image] = TabIdImage,
            [ContextPanelType.TableCell] = TabIdTableCell
        };
        #endregion

        #region Contextal panel infos

        /// <summary>
        /// Filled by the constructor and not reassigned anywhere below. UpdateContextualPanel and
        /// HideAllSelectionDynPanel walk it in declaration order.
        /// </summary>
        private ContextualPanelInfo[] _contextualPanelInfos;

        #endregion

        /// <summary>
        /// Shows the BlockEditor tab only when BLOCKEDITOR is positive and constraints are not
        /// loaded; IsShowBlockEditorNewRibbon below uses the opposite constraint test.
        /// </summary>
        private bool IsShowBlockEditorRibbon(string sysVal)
        {
            return IsNeedShowDynRibbon(sysVal) && (!Solvania.Renvevel.Internal.InternalUtils.IsConstrainsLoaded());
        }

        private bool IsShowBlockEditorNewRibbon(string sysVal)
        {
            return IsNeedShowDynRibbon(sysVal) && (Solvania.Renvevel.Internal.InternalUtils.IsConstrainsLoaded());
        }

        /// <summary>
        /// Decides from the named variable whether its tab should be shown. The numeric variables
        /// count as on when their short value is above zero, and REFEDITNAME counts as on when its
        /// text is not empty. For example, TEXTEDITOR holding 1 gives true and holding 0 gives
        /// false. Any name not listed returns false.
        /// </summary>
        private bool IsNeedShowDynRibbon(string sysVal)
        {
            // Every exception is swallowed and treated as "not shown". That covers a value that is
            // not a boxed short, where the unboxing cast throws, and a null REFEDITNAME value,
            // where ToString throws.
            try
            {
                if (sysVal == SysVarBlockEditor)
                {
                    var value = (short)Application.UIBindings.SystemVariables[sysVal].Value;
                    return value > 0;
                }

                if (sysVal == SysVarRefEditName)
                {
                    var value = (Application.UIBindings.SystemVariables[sysVal].Value).ToString();
                    return !String.IsNullOrEmpty(value);
                }

                if (sysVal == SysVarArrayEditState)
                {
                    var value = (short)Application.UIBindings.SystemVariables[sysVal].Value;
                    return value > 0;
                }

                if (sysVal == SysVarTextEditor)
                {
                    var value = (short)Application.UIBindings.SystemVariables[sysVal].Value;
                    return value > 0;
                }

                if (sysVal == SysVarHatchCreation)
                {
                    var value = (short)Application.UIBindings.SystemVariables[sysVal].Value;
                    return value > 0;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        //Determine if current selection is exists in current
        //reference workset manager or dialog
        private bool IsCurObjInRefEditWorkset()
        {
            // Returns false only when all of these hold: a reference edit is active, exactly one
            // object is selected, it is a data item with a valid id, and that id lies outside the
            // edit workset. Every other case returns true so the panels stay enabled, including no
            // active edit, an empty selection and a multi-object selection.
            if (!RibbonInterface.Instance.isRefEditting())
            {
                return true;
            }

            Selection sel = Application.UIBindings.Collections.Selection;
            if (sel.Count != 1)
            {
                return true;
            }

            if (sel[0] is IDataItem item)
            {
                var objId = item.ObjectId;
                if (objId.IsValid && !RibbonInterface.Instance.isObjInRefEditWorkset(objId))
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsCurObjInArrayEditItem()
        {
            // Same shape as IsCurObjInRefEditWorkset, but for array editing: false only for a
            // single selected data item with a valid id that is not an item of the array being
            // edited.
            if (!RibbonInterface.Instance.isArrayEditing()) 
            {
                return true;
            }

            Selection sel = Application.UIBindings.Collections.Selection;
            if (sel.Count != 1)
            {
                return true;
            }

            if (sel[0] is IDataItem item)
            {
                var objId = item.ObjectId;
                if (objId.IsValid && !RibbonInterface.Instance.isObjInArrayEditItem(objId))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Re-evaluates the rules of one trigger and shows or hides their tabs in the main group.
        /// For Selection, every selection rule is evaluated. For SystemVar, only the rule whose
        /// variable equals sysVal is evaluated, or all six when sysVal is empty. Example: sysVal
        /// "TEXTEDITOR" with that variable at 1 puts only the MText rule in the show list and
        /// leaves the hide list empty.
        /// </summary>
        public void UpdateContextualPanel(TriggerReason reason, String sysVal = "")
        {
            if (string.IsNullOrEmpty(MainCuiGroupName)) 
            {
                return;
            }
            RibbonContent ribbonContent = GetRibbonContentByGroupName(MainCuiGroupName);
            if (ribbonContent is null) 
            {
                return;
            }

            // Decisions are collected first and applied after the loop, so every show happens
            // before any hide.
            var showList = new List<ContextualPanelInfo>();
            var hideList = new List<ContextualPanelInfo>();
            
            foreach (var info in _contextualPanelInfos)
            {
                if (info.Reason != reason)
                {
                    continue;
                }

                // Selection rules ignore sysVal entirely.
                if (reason == TriggerReason.Selection)
                {
                    // A rule without a predicate counts as not shown and goes to the hide list.
                    if (info.ShowPredicate?.Invoke() ?? false)
                        showList.Add(info);
                    else
                        hideList.Add(info);
                }
                else if (reason == TriggerReason.SystemVar)
                {
                    // string.Equals here is ordinal and case-sensitive, so sysVal must match the
                    // upper-case spelling of the constant.
                    if (string.Equals(info.SysVarName, sysVal) || string.IsNullOrEmpty(sysVal))
                    {
                        if (info.SysVarPredicate?.Invoke(info.SysVarName) ?? false)
                            showList.Add(info);
                        else
                            hideList.Add(info);
                    }
                }
            }

            // Only shown tabs get the enable-or-disable pass of SpecialContextualPanelShow; hidden
            // tabs are just hidden.
            foreach (var info in showList)
            {
                UpdateDynRibbonTab(info.RuleId, ribbonContent, true);
                SpecialContextualPanelShow(info.RuleId);
            }
            foreach (var info in hideList)
            {
                UpdateDynRibbonTab(info.RuleId, ribbonContent, false);
            }
        }

        /// <summary>
        /// Special handling for raster image or hatch contextual select display
        /// </summary>
        /// <param name="ruleId"></param>
        private void SpecialContextualPanelShow(String ruleId)
        {
            // Once the image or hatch tab is shown, its panels are enabled or disabled instead of
            // the tab being hidden. The image tab depends only on the reference edit workset; the
            // hatch tab also depends on the array edit item. Rule ids are compared ignoring case,
            // and nothing happens when the tab is not on the ribbon.
            if (string.Equals(ruleId, RuleIdRasterImageSelected, StringComparison.OrdinalIgnoreCase))
            {
                Boolean isInRefEdit = IsCurObjInRefEditWorkset();

                var rasterImagePanel = RibbonControl.FindTab(ContextPanelTabIds[ContextPanelType.Image]);
                if (rasterImagePanel != null)
                {
                    rasterImagePanel.IsPanelEnabled = isInRefEdit;
                    return;
                }
            }
            else if (string.Equals(ruleId, RuleIdGradientSelected, StringComparison.OrdinalIgnoreCase))
            {
                Boolean isInRefEdit = IsCurObjInRefEditWorkset() && IsCurObjInArrayEditItem();

                var hatchTab = RibbonControl.FindTab(ContextPanelTabIds[ContextPanelType.HatchEdit]);
                if (hatchTab != null)
                {
                    hatchTab.IsPanelEnabled = isInRefEdit;
                    return;
                }
            }
        }

        /// <summary>
        ///Determine if a cell is selected in table 
        /// </summary>
        /// <returns></returns>
        private Boolean IsTableCellSelected()
        {
            // True only for a single selected object that exposes a HasSubSelection property whose
            // value is true; that is the test used here for a table with cells selected.
            var sel = Application.UIBindings.Collections.Selection;
            if (sel.Count != 1)
            {
                return false;
            }

            if (sel[0].GetProperties()["HasSubSelection"] != null && (Boolean)sel[0].GetProperties()["HasSubSelection"].GetValue(sel[0]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///Determine if a hatch obj is selected 
        /// </summary>
        /// <returns></returns>
        private Boolean IsSelectHatchObject()
        {
            // Requires exactly one selected object and a selection that contains only objects of
            // type Hatch.
            Selection selectionSet = Application.UIBindings.Collections.Selection;
            if (selectionSet.Count == 0 || selectionSet.Count > 1)
                return false;

            if (!Application.UIBindings.Collections.Selection.ContainsOnly(new string[] { "Hatch" }))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///Determine if a raster img obj is selected 
        /// </summary>
        /// <returns></returns>
        private Boolean IsSelectRasterImage()
        {
            // Same test as IsSelectHatchObject but for RasterImage. The type check comes first,
            // and the count is read through a DataItemCollection cast.
            Boolean onlyContainsRasterImage = false;
            if (Application.UIBindings.Collections.Selection.ContainsOnly(new string[] { "RasterImage" })
                && ((DataItemCollection)Application.UIBindings.Collections.Selection).Count == 1)
            {
                onlyContainsRasterImage = true;
            }

            return onlyContainsRasterImage;
        }

        /// <summary>
        /// Resolves the rule id to the main group's tab selector. A rule the group does not define
        /// yields null, and the overload below then does nothing.
        /// </summary>
        private void UpdateDynRibbonTab(string rule, RibbonContent ribbonContent, Boolean isCreate)
        {
            var tabSelector = ribbonContent.GetTabSelector(rule);
            UpdateDynRibbonTab(tabSelector, ribbonContent, isCreate);
        }

        /// <summary>
        /// Showing builds the tab if needed; hiding never removes a tab from the ribbon, it only
        /// hides it.
        /// </summary>
        private void UpdateDynRibbonTab(RibbonTabSelector tabSelector, RibbonContent ribbonContent, Boolean isShow)
        {
            if (tabSelector == null || ribbonContent == null)
            {
                return;
            }

            if (isShow)
            {
                CreateDynRibbonTab(ribbonContent, tabSelector);
            }
            else
            {
                HideDynRibbonTab(tabSelector);
            }
        }

        /// <summary>
        /// Hides the tabs of all three selection rules without evaluating their predicates.
        /// </summary>
        public void HideAllSelectionDynPanel()
        {
            if (string.IsNullOrEmpty(MainCuiGroupName))
            {
                return;
            }
            RibbonContent ribbonContent = GetRibbonContentByGroupName(MainCuiGroupName);
            if (ribbonContent is null)
            {
                return;
            }

            foreach (var info in _contextualPanelInfos)
            {
                if (info.Reason == TriggerReason.Selection)
                {
                    UpdateDynRibbonTab(info.RuleId, ribbonContent, false);
                }
            }
        }

        private void CreateDynRibbonTab(RibbonContent ribbonContent, RibbonTabSelector tabSelector)
        {
            var tabSourceList = new List<RibbonTabSource>();
            // Tab ids in the selector that the content does not define are skipped; if none
            // remain, no tab is built or shown.
            foreach (var tabIdStr in tabSelector.Tabs)
            {
                var tabSource = ribbonContent.GetTabElement(tabIdStr);
                if (tabSource is null)
                {
                    continue;
                }

                tabSourceList.Add(tabSource);
            }

            if (tabSourceList.Count <= 0)
            {
                return;
            }

            RibbonTabSource tabSource0 = tabSourceList[0];

            // The tab is identified by the first source that was found, which is also the source
            // that gives a newly built tab its id.
            var ribbonTab = RibbonControl.FindTab(tabSource0.ElementID);
            if (ribbonTab is null)
            {
                // A new tab is added to the ribbon before it is shown; if building fails, nothing
                // is added or shown.
                ribbonTab = CreateDynTabContent(ribbonContent, tabSourceList);
                if (ribbonTab == null)
                {
                    return;
                }
                RibbonControl.Tabs.Add(ribbonTab);
            }
            // In some scenarios, the block editor tab's info may cause read voice out with desicription of toggle button like LConverted.png, fix TOOLBOXBE-455.
            else if ("ID_BlockEditorTab" == ribbonTab.Id)
            {
                updateBlockEditTabDefaultInfo(ribbonTab);
            }

            // The merged-contextual flag is read from the tab itself, so the same call serves a
            // tab just built and one reused.
            RibbonControl.ShowContextualTab(ribbonTab, ribbonTab.IsMergedContextualTab, true);
        }

        /// <summary>
        /// Makes the ID_AuthorPalette button in the given panel a checked two-state toggle, the
        /// same setting CreateCommandButton gives a newly built button with that macro id. A
        /// missing tab, panel or button just ends the method.
        /// </summary>
        private void updateBlockEditTabDefaultInfo(RibbonTab blockEditTab)
        {
            if (blockEditTab == null)
                return;

            var authorPanel = blockEditTab.FindPanel("RBNU_190_4CDDC");
            if (authorPanel == null)
                return;

            Ribbon.RibbonCommandButton toggleButton = authorPanel.Source.FindItem("ID_AuthorPalette") as Ribbon.RibbonCommandButton;
            if (toggleButton == null)
                return;

            toggleButton.IsCheckable = true;
            toggleButton.IsChecked = true;
            toggleButton.IsThreeState = false;
        }

        /// <summary>
        /// Only the selector's first id is hidden, since CreateDynRibbonTab puts the panels of all
        /// listed sources on one tab; an empty Tabs array hides nothing.
        /// </summary>
        private void HideDynRibbonTab(RibbonTabSelector tabSelector)
        {
            if (tabSelector.Tabs.Length == 0)
            {
                return;
            }

            HideDynRibbonTabById(tabSelector.Tabs[0]);
        }

        /// <summary>
        /// Hides only a tab that exists and is visible, so repeated hide calls do nothing.
        /// </summary>
        private void HideDynRibbonTabById(String tabId)
        {
            if (String.IsNullOrEmpty(tabId))
            {
                return;
            }

            var ribbonTab = RibbonControl.FindTab(tabId);
            if (ribbonTab != null && ribbonTab.IsVisible)
            {
                RibbonControl.HideContextualTab(ribbonTab);
            }
        }
        /// <summary>
        /// These helpers compare the tab's id, ignoring case, with the id mapped for each panel
        /// kind.
        /// </summary>
        internal static bool IsMTextTab(RibbonTab tab)
        {
            return IsTabById(tab, ContextPanelTabIds[ContextPanelType.MText]);
        }
        internal static bool IsHatchEditTab(RibbonTab tab)
        {
            return IsTabById(tab, ContextPanelTabIds[ContextPanelType.HatchEdit]);
        }
        internal static bool IsImageTab(RibbonTab tab)
        {
            return IsTabById(tab, ContextPanelTabIds[ContextPanelType.Image]);
        }

        /// <summary>
        /// A null or empty tab id never matches, even when tabId is also empty.
        /// </summary>
        internal static bool IsTabById(RibbonTab tab, string tabId)
        {
            return !string.IsNullOrEmpty(tab.Id) && string.Equals(tab.Id, tabId, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// ////缓存组名
        /// </summary>
        private Dictionary<string, RibbonContent> _cuixFileGroups = new Dictionary<string, RibbonContent>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Upper-cases the name before the lookup; the cache field is created with a
        /// case-insensitive comparer, so any casing of a stored name is found. Returns null for an
        /// unknown group. The name must not be null, because ToUpper is called on it.
        /// </summary>
        public RibbonContent GetRibbonContentByGroupName(string groupName)
        {
            string strMenuGroup = groupName.ToUpper();
            if (!RibbonMenuGroup.ContainsKey(strMenuGroup)) 
            {
                return null;
            } 
            RibbonMenuGroup.TryGetValue(strMenuGroup, out RibbonContent ribbonContent);
            return ribbonContent;
        }

        #region Array TabSelector
        /// <summary>
        /// Records which trigger opened the current array tab: ARRAY_SELECTOR for a selected array
        /// object, ARRAY_CREATION for an array being created, and ARRAY_ERROR when none is open or
        /// the state could not be classified.
        /// </summary>
        enum ArraySelectorType
        {
            ARRAY_ERROR = 0,
            ARRAY_SELECTOR = 1,
            ARRAY_CREATION = 2
        };

        /// <summary>
        /// Selector rule names for selected associative arrays. The array type number is used as an
        /// index into this list, so 0, 1 and 2 give the rectangular, path and polar rules.
        /// </summary>
        List<string> _arraySelect = new List<string> {
                                    "AcRectangularAssociativeArraySelected",
                                    "AcPathAssociativeArraySelected",
                                    "AcPolarAssociativeArraySelected"};

        /// <summary>
        /// Creation rule names, indexed by the same array type number as _arraySelect.
        /// </summary>
        List<string> _arrayCreation = new List<string> {
                                    "AcRectangularAssociativeArrayCreation",
                                    "AcPathAssociativeArrayCreation",
                                    "AcPolarAssociativeArrayCreation"};

        /// <summary>
        /// A negative type gives null; a type past the last index makes the list indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetArraySelected(int nType)
        {
            if (_arraySelect != null && nType >= 0)
            {
                return _arraySelect[nType];
            }

            return null;
        }
        private string GetArrayCreation(int nType)
        {
            if (_arrayCreation != null && nType >= 0)
            {
                return _arrayCreation[nType];
            }

            return null;
        }

        /// <summary>
        /// The rule of the array tab currently open and the trigger that opened it. The two Add
        /// methods set them, and only the Hide method of the same trigger clears them, so a tab
        /// opened by selection is not closed by the system-variable path and the reverse.
        /// </summary>
        private String _curTabSelectorRule = null;
        private RibbonConstructor.ArraySelectorType _tabSelectorType = ArraySelectorType.ARRAY_ERROR;

        /// <summary>
        /// Shows or hides the tab that the array rule's selector points to, taking the first source
        /// found as CreateDynRibbonTab does. Returns false when the main group, the selector or
        /// every tab source is missing; otherwise it returns true, even when a hide found no tab.
        /// </summary>
        private bool ChangeArrayTabStatus(String arrayType, bool isShow)
        {
            var ribbonContent = GetRibbonContentByGroupName(MainCuiGroupName);
            var tabSelector = ribbonContent?.GetTabSelector(arrayType);
            if (tabSelector == null)
            {
                return false;
            }

            var tabSourceList = new List<RibbonTabSource>();
            foreach (var tabIdStr in tabSelector.Tabs)
            {
                var tabSource = ribbonContent.GetTabElement(tabIdStr);
                if (tabSource is null)
                {
                    continue;
                }

                tabSourceList.Add(tabSource);
            }

            if (tabSourceList.Count <= 0)
            {
                return false;
            }

            RibbonTabSource tabSource0 = tabSourceList[0];

            var ribbonTab = RibbonControl.FindTab(tabSource0.ElementID);
            if (ribbonTab != null)
            {
                if (isShow)
                {
                    // A tab that is already visible and active is left as it is.
                    if (!ribbonTab.IsVisible || !ribbonTab.IsActive)
                    {
                        RibbonControl.ShowContextualTab(ribbonTab, ribbonTab.IsMergedContextualTab, true);
                    }
                }
                else
                {
                    RibbonControl.HideContextualTab(ribbonTab);
                }
            }
            else if (isShow)
            {
                // A missing tab is built, added and shown on show; on hide, a missing tab needs
                // nothing.
                ribbonTab = CreateDynTabContent(ribbonContent, tabSourceList);
                if (ribbonTab != null)
                {
                    RibbonControl.Tabs.Add(ribbonTab);
                    RibbonControl.ShowContextualTab(ribbonTab, ribbonTab.IsMergedContextualTab, true);
                }
            }

            return true;
        }

        /// <summary>
        ///     由系统变量判断array tab是否需要显示
        /// </summary>
        public void AddArrayTabBySysVar()
        {
            // Opens the creation array tab only when GetCreationArrayType succeeds, classifies the
            // state as ARRAY_CREATION and names a rule. With ARRAYCREATION at 0 it succeeds but
            // leaves the type at ARRAY_ERROR, so nothing is shown. The state fields are recorded
            // only when ChangeArrayTabStatus reports success.
            ArraySelectorType tabType = RibbonConstructor.ArraySelectorType.ARRAY_ERROR;
            String tabSelectorContent = null;

            if (GetCreationArrayType(ref tabType, ref tabSelectorContent))
            {
                if (tabType != ArraySelectorType.ARRAY_CREATION || (null == tabSelectorContent))
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (ChangeArrayTabStatus(tabSelectorContent, true))
            {
                _curTabSelectorRule = tabSelectorContent.ToString();
                _tabSelectorType = tabType;
            }
        }

        /// <summary>
        ///     由系统变量判断array tab是否需要隐藏
        /// </summary>
        public void HideArrayTabBySysVar()
        {
            // Acts only on a tab that the creation path opened; the state is cleared only when the
            // tab's selector is still found.
            var curTabCtxRule = _curTabSelectorRule;
            if (_tabSelectorType != ArraySelectorType.ARRAY_CREATION || (null == curTabCtxRule))
            {
                return;
            }

            if (ChangeArrayTabStatus(curTabCtxRule, false))
            {
                _tabSelectorType = ArraySelectorType.ARRAY_ERROR;
                _curTabSelectorRule = null;
            }
        }

        /// <summary>
        /// Fails when CLEANSCREENSTATE is non-zero or when the array creation object has no
        /// ArrayType property. Otherwise it succeeds, filling the type and rule only when
        /// ARRAYCREATION is non-zero. For example, ArrayType 2 with ARRAYCREATION at 1 gives
        /// ARRAY_CREATION and the polar creation rule.
        /// </summary>
        bool GetCreationArrayType(ref ArraySelectorType type, ref String selectorType)
        {
            object cleanScreenState = Application.UIBindings.SystemVariables["CLEANSCREENSTATE"].Value;
            if (Convert.ToBoolean((short)cleanScreenState))
            {
                return false;
            }

            int nType = -1;
            object propInstanceArrayCreation = Application.UIBindings.ArrayCreation;

            if (propInstanceArrayCreation != null)
            {
                // The ArrayType value is read through the object's type descriptor; the true
                // passed to Find makes the property name match ignoring case.
                System.ComponentModel.PropertyDescriptor propDescArrayType = ((System.ComponentModel.ICustomTypeDescriptor)propInstanceArrayCreation).GetProperties().Find("ArrayType", true);
                if (propDescArrayType != null)
                {
                    nType = Convert.ToInt32(propDescArrayType.GetValue(propInstanceArrayCreation));
                }
            }

            if (-1 == nType)
                return false;

            if (Util.GetSysVariableSafely<short>("ARRAYCREATION",0) != 0)
            {
                type = ArraySelectorType.ARRAY_CREATION;
                selectorType = GetArrayCreation(nType);
            }
           
            return true;
        }

        /// <summary>
        /// The selection counterpart of GetCreationArrayType. It reads the common Type property of
        /// the selection from its first object. It fails on a missing selection, property or value,
        /// or in clean-screen mode. It classifies as ARRAY_SELECTOR only while ARRAYCREATION is 0.
        /// The Type value picks the rule from _arraySelect, so Type 0 gives the rectangular
        /// selected rule.
        /// </summary>
        bool GetSelectorArrayType(ref ArraySelectorType type, ref String selectorType)
        {
            Selection selectionSet = Application.UIBindings.Collections.Selection;
            if (null == selectionSet || null == selectionSet.CommonProperties)
            { return false; }

            CommonProperty commonProperty = selectionSet.CommonProperties["Type"];
            if (null == commonProperty)
            { return false; }

            object value = ((System.ComponentModel.PropertyDescriptor)commonProperty).GetValue(selectionSet[0]);
            if (null == value)
            { return false; }

            object cleanScreenState = Application.UIBindings.SystemVariables["CLEANSCREENSTATE"].Value;
            if (Convert.ToBoolean((short)cleanScreenState))
            {
                return false;
            }

            if (Util.GetSysVariableSafely<short>("ARRAYCREATION", 0) == 0) 
            {
                type = ArraySelectorType.ARRAY_SELECTOR;
                selectorType = GetArraySelected(Convert.ToInt32(value));
            }

            return true;
        }

        internal bool isSelectArrayObj()
        {
            // True only when the selection is classified as an array selector with a rule; it runs
            // the same checks as AddArrayTabBySelection without touching any tab.
            ArraySelectorType tabType = RibbonConstructor.ArraySelectorType.ARRAY_ERROR;
            String tabSelectorContent = null;
            bool isSelectArrayObj = GetSelectorArrayType(ref tabType, ref tabSelectorContent);
            if ((null == tabSelectorContent) || !isSelectArrayObj)
            {
                return false;
            }

            if (tabType != ArraySelectorType.ARRAY_SELECTOR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///     判断选择集合的array tab是否需要显示
        /// </summary>
        public void AddArrayTabBySelection()
        {
            // Opens the selected-array tab and records it as the current array tab, mirroring
            // AddArrayTabBySysVar with the selection classifier. A recorded creation tab is
            // overwritten in the state fields; that tab itself is not hidden here.
            ArraySelectorType tabType = RibbonConstructor.ArraySelectorType.ARRAY_ERROR;
            String tabSelectorContent = null;

            if (GetSelectorArrayType(ref tabType, ref tabSelectorContent))
            {
                if (tabType != ArraySelectorType.ARRAY_SELECTOR || (null == tabSelectorContent))
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (ChangeArrayTabStatus(tabSelectorContent, true))
            {
                _curTabSelectorRule = tabSelectorContent.ToString();
                _tabSelectorType = tabType;
            }
        }

        /// <summary>
        ///     判断选择集合清空array tab 生成依据时是否需要隐藏
        /// </summary>
        public void HideArrayTabBySelection()
        {
            // Closes only a tab that the selection path opened, and clears the state once the
            // tab's selector is found.
            var curTabCtxAttr = _curTabSelectorRule; 
            if (_tabSelectorType != ArraySelectorType.ARRAY_SELECTOR || (null == curTabCtxAttr))
            {
                return;
            }

            if (ChangeArrayTabStatus(curTabCtxAttr, false))
            {
                _tabSelectorType = ArraySelectorType.ARRAY_ERROR;
                _curTabSelectorRule = null;
            }
        }
        #endregion

        /// <summary>
        /// Builds a rich tooltip for an item from its macro. The title is the existing string
        /// tooltip, else the item text, else the macro name, followed by the command name in
        /// brackets. For example, text Copy and command COPY give "Copy (COPY)". With no text and
        /// no name, the command alone is the title. Line breaks are removed from the title.
        /// </summary>
        private void SetRibbonElementToolTipText(UI.RibbonItem ribbonItem, MenuMacro menuMacro)
        {
            if (ribbonItem is null || menuMacro is null)
                return;

            String toolTipString = String.Empty;
            String tooltip = ribbonItem.ToolTip as String;
            if (tooltip != null)
            {
                toolTipString = tooltip;
            }

            if (String.IsNullOrEmpty(toolTipString))
            {
                toolTipString = ribbonItem.Text;
            }

            if (String.IsNullOrEmpty(toolTipString))
            {
                toolTipString = menuMacro.macro.Name;
            }

            String cmdName = menuMacro.macro.CLICommand;
            if (!String.IsNullOrEmpty(cmdName))
            {
                if (String.IsNullOrEmpty(toolTipString))
                {
                    toolTipString = cmdName;
                }
                else
                {
                    toolTipString += " (";
                    toolTipString += cmdName;
                    toolTipString += ")";
                }
            }
            if (toolTipString.Contains("\n"))
                toolTipString = toolTipString.Replace("\n", "");

            var normalToolTip = new UI.RibbonToolTip();

            // The help topic is set either way; the title is left unset when no text was found.
            if (String.IsNullOrEmpty(toolTipString))
            {
                normalToolTip.HelpTopic = menuMacro.macro.HelpString;
            }
            else
            {
                normalToolTip.Title = toolTipString;
                normalToolTip.HelpTopic = menuMacro.macro.HelpString;
            }

            // The tooltip images are bound to the item's own image properties rather than copied,
            // so they follow later image changes on the item.
            normalToolTip.ImageSize = ribbonItem.Size;
            normalToolTip.BindingDatas[UI.RibbonToolTip.LargeImagePropertyName] = CreateBindings(ribbonItem, "LargeImage");
            normalToolTip.BindingDatas[UI.RibbonToolTip.ImagePropertyName] = CreateBindings(ribbonItem, "Image");
            // An empty basic content is stored as null rather than an empty string.
            normalToolTip.Content = String.IsNullOrEmpty(menuMacro.macro.ToolTip.BasicContent) ? null : menuMacro.macro.ToolTip.BasicContent;

            // Replaces any earlier tooltip, including the plain string that served above as the
            // first title choice.
            ribbonItem.ToolTip = normalToolTip;
        }


        #region Tabs create and method
        /// <summary>
        /// 创建上下文选项卡的tab
        /// </summary>
        /// <param name="tabSource"></param>
        /// <returns></returns>
        private static RibbonTab GetTab(RibbonTabSource tabSource)
        {
            // Creates an empty tab carrying only the source's title, name, id, key tip and
            // aliases; the callers add the panels.
            if (tabSource is null)
                return null;
            RibbonTab tab = RibbonServices.CreateRibbonTab();
            tab.Title = tabSource.Text;
            tab.Name = tabSource.Name;
            tab.Id = tabSource.ElementID;
            tab.KeyTip = tabSource.KeyTip;
            foreach (string alias in tabSource.Aliases)
                tab.Aliases.Add(alias);
            return tab;
        }

        internal RibbonTab CreateRibbonTabById(RibbonContent ribbonContent, String id)
        {
            // Builds a bare tab for one tab id of the given content; null when the id is empty or
            // unknown.
            if (string.IsNullOrEmpty(id)) 
            {
                return null;
            } 
            var tabSource = ribbonContent.GetTabElement(id); 
            if (tabSource == null) 
            {
                return null;
            } 
            return GetTab(tabSource);
        }

       
        private RibbonTab CreateDynTabContent(RibbonContent ribbonContent, List<RibbonTabSource> tabSourceList)
        {
            // Builds one tab from several sources. The tab's identity comes from the first source,
            // and the panels of every source are appended in source order, then item order. Panels
            // whose element is missing or cannot be built are skipped. Each added panel is visible
            // and has its UID set to the panel id.
            if (tabSourceList.Count <= 0)
            {
                return null;
            }

            RibbonTab tab = GetTab(tabSourceList[0]);
            if (tab == null)
            {
                return null;
            }

            for (int jj = 0; jj < tabSourceList.Count; jj++)
            {
                for (int ii = 0; ii < tabSourceList[jj].Items.Count; ii++)
                {
                    var panelSource = ribbonContent.GetPanelElement(tabSourceList[jj].Items[ii].PanelId);
                    if (panelSource != null)
                    {
                        UI.RibbonPanelSource panelSourceConstruct = CreateRibbonPanelSource(ribbonContent, panelSource);
                        if (panelSourceConstruct != null)
                        {
                            RibbonPanel panel = RibbonServices.CreateRibbonPanel();
                            panel.Source = panelSourceConstruct;
                            panel.UID = tabSourceList[jj].Items[ii].PanelId;
                            panel.IsVisible = true;
                            tab.Panels.Add(panel);
                        }
                    }
                }
            }

            return tab;
        }

        private void CreateTabContent(List<RibbonContent> listRibbonContent, RibbonTab tab)
        {
            // Works per content. It finds a content whose tab list holds a non-empty tab with the
            // same id, compared ignoring case. It then adds that tab's panels in the workspace's
            // order for the tab, taking each panel's visibility from the workspace entry.
            // Workspace panels that the tab source does not list are skipped.
            if (tab == null)
            {
                return;
            }

            String strMenuGroup;
            String realTabId;
            SplitId(tab.Id, out strMenuGroup, out realTabId);

            foreach (var ribbonContent in listRibbonContent)
            {

                var isValid = false;
                RibbonTabSource tabSource = null;
                foreach (var item in ribbonContent.GetTabElements())
                {
                    tabSource = item.Value;
                    if ((realTabId.ToUpper() == tabSource.ElementID.ToUpper()) && (tabSource.Items.Count > 0))
                    {
                        isValid = true;
                        break;
                    }
                }

                if (isValid)
                {
                    var tabSourceRef = GetWSTabSourceRefByTabId(ribbonContent.CurWorkspace, tabSource.ElementID, ribbonContent.MenuGroupName);
                    if (tabSourceRef != null)
                    {
                        foreach (WSRibbonPanelSourceReference workspacePanel in tabSourceRef.Panels)
                        {
                            foreach (RibbonPanelSourceReference panel in tabSource.Items)
                            {
                                if (panel.PanelId == workspacePanel.PanelId)
                                {
                                    RibbonPanel ribbonPanel = CreatePanelContent(ribbonContent, panel);
                                    // A panel that cannot be built only ends the search for this
                                    // workspace entry; later entries are still processed.
                                    if (ribbonPanel == null)
                                    {
                                        break;
                                    }
                                    ribbonPanel.IsVisible = workspacePanel.Show;
                                    tab.Panels.Add(ribbonPanel);

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }


        private void CreateTabContent(RibbonContent ribbonContent, RibbonTab tab)
        {
            // Builds the tab's panels from the workspace entry for its id in the content's current
            // workspace, in workspace order and with workspace visibility. Nothing is added unless
            // the tab id's group prefix names a cached group. Workspace entries without a panel
            // id, or whose panel element is missing, are skipped.
            if (tab == null)
            {
                return;
            }

            String strMenuGroup;
            String realTabId;
            SplitId(tab.Id, out strMenuGroup, out realTabId);

            string strMenuGroupUpper = strMenuGroup.ToUpper();

            RibbonContent curRibbonContent;
            if (!RibbonMenuGroup.TryGetValue(strMenuGroupUpper, out curRibbonContent))
            {
                return;
            }
          
            RibbonTabSource tabSource = ribbonContent.GetTabElement(realTabId);
            if (tabSource == null)
            {
                return;
            }

            WSRibbonTabSourceReference tabSourceRef =
              GetWSTabSourceRefByTabId(ribbonContent.CurWorkspace, tabSource.ElementID, ribbonContent.MenuGroupName);
            if (tabSourceRef != null && tabSourceRef.Panels != null)
            {
                foreach (WSRibbonPanelSourceReference workspacePanel in tabSourceRef.Panels)
                {
                    if (workspacePanel == null || workspacePanel == default || string.IsNullOrEmpty(workspacePanel.PanelId))
                    {
                        continue;
                    }

                    Cui.RibbonPanelSource panelSource = ribbonContent.GetPanelElement(workspacePanel.PanelId);
                    if (panelSource == null)
                    {
                        continue;
                    }
                    UI.RibbonPanelSource panelSourceConstruct = CreateRibbonPanelSource(ribbonContent, panelSource);

                    RibbonPanel panel = RibbonServices.CreateRibbonPanel();
                    panel.Source = panelSourceConstruct;
                    panel.UID = workspacePanel.PanelId;
                    panel.IsVisible = workspacePanel.Show;
                    tab.Panels.Add(panel);
                }
            }
        }

        WSRibbonTabSourceReference GetWSTabSourceByStringName(Workspace currentWorkSpace, RibbonTabSource tabSource)
        {
            // Finds the first workspace tab whose id equals the source's element id under a
            // case-sensitive culture comparison; null when none matches or the source is null.
            if (tabSource == null)
            {
                return null;
            }

            WSRibbonTabSourceReference tabWorkspace = null;
            foreach (WSRibbonTabSourceReference item in currentWorkSpace.WorkspaceRibbonRoot.WorkspaceTabs)
            {
                if (String.Compare(tabSource.ElementID, item.TabId) == 0)
                {
                    tabWorkspace = item;
                    break;
                }
            }
            if (tabWorkspace != null)
            {
                return tabWorkspace;
            }

            return null;
        }

        WSRibbonTabSourceReference GetWSTabSourceRefByTabId(Workspace currentWorkSpace, String tabId, String GropName)
        {
            // Like GetWSTabSourceByStringName, but it also requires the entry's menu group to
            // equal the given group ignoring case. Returns null for an empty id or group, a null
            // workspace or no match.
            if (string.IsNullOrEmpty(tabId)|| string.IsNullOrEmpty(GropName) || currentWorkSpace == null)
            {
                return null;
            }

            WSRibbonTabSourceReference tabWorkspace = null;
            foreach (WSRibbonTabSourceReference item in currentWorkSpace.WorkspaceRibbonRoot.WorkspaceTabs)
            {
                if ((String.Compare(tabId, item.TabId) == 0) && (item.MenuGroup.ToUpper() == GropName.ToUpper()))
                {
                    tabWorkspace = item;
                    break;
                }
            }

            return tabWorkspace;
        }

        private bool IsMergeWSRibbonTabSourceReference(WSRibbonTabSourceReference workspaceTab, RibbonTabSource tabSource, string strMenuGroupName)
        {
            // True when a workspace tab from another group (group names compared exactly) names a
            // tab in that group that shares at least one alias with this tab source. A source
            // without aliases never merges.
            if ((workspaceTab.MenuGroup != strMenuGroupName) && (tabSource.Aliases.Count > 0))
            {
                foreach (String strAlia in tabSource.Aliases)
                {
                    RibbonContent tabRibbonContent;
                    RibbonMenuGroup.TryGetValue(workspaceTab.MenuGroup, out tabRibbonContent);

                    if (tabRibbonContent != null)
                    {
                        RibbonTabSource targetTabSource = tabRibbonContent.GetTabElement(workspaceTab.TabId);
                        if (targetTabSource != null && targetTabSource.Aliases.Contains(strAlia))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        private bool MergeRibbonTab(RibbonContent content, RibbonTab tab)
        {
            // Fills the tab from each workspace tab that has the same id, ignoring case, or passes
            // IsMergeWSRibbonTabSourceReference. Panels of an entry from the same group come from
            // this content. Panels of an entry from another group come from that group only when
            // its tab lists this tab's id among its aliases and is set to merge. Returns true if
            // at least one panel was added, and false at once for a missing or alias-free source.
            String strMenuGroup;
            String realTabId;
            SplitId(tab.Id, out strMenuGroup, out realTabId);

            RibbonTabSource tabSource = content.GetTabElement(realTabId); ;

            if (tabSource == null || tabSource.Aliases.Count <= 0)
            {
                return false;
            }

            // Create ribbon contents
            bool isAddPanel = false;

            WSRibbonTabSourceReference tabWorkspace = null;

            foreach (WSRibbonTabSourceReference workspaceTab in content.CurWorkspace.WorkspaceRibbonRoot.WorkspaceTabs)
            {
                if ((string.Equals(realTabId, workspaceTab.TabId, StringComparison.OrdinalIgnoreCase)) ||
                   IsMergeWSRibbonTabSourceReference(workspaceTab, tabSource, content.MenuGroupName))
                {
                    tabWorkspace = workspaceTab;
                    if (tabWorkspace.Panels != null)
                    {
                        foreach (WSRibbonPanelSourceReference workspacePanel in tabWorkspace.Panels)
                        {
                            if (workspacePanel != null && !string.IsNullOrEmpty(workspacePanel.PanelId))
                            {
                                Cui.RibbonPanelSource panelSource = null;
                                UI.RibbonPanelSource panelSourceConstruct = null;

                                if (!string.Equals(tabWorkspace.MenuGroup, content.MenuGroupName, StringComparison.OrdinalIgnoreCase))
                                {
                                    RibbonContent rc;
                                    RibbonMenuGroup.TryGetValue(tabWorkspace.MenuGroup, out rc);

                                    if (rc != null)
                                    {
                                        RibbonTabSource targetTabSource = rc.GetTabElement(tabWorkspace.TabId);
                                        if (targetTabSource != null
                                           && targetTabSource.Aliases.Contains(realTabId)
                                           && (targetTabSource.WorkspaceBehavior == TabWorkspaceBehavior.MergeOrAddTab
                                           || targetTabSource.WorkspaceBehavior == TabWorkspaceBehavior.MergeTabOnly))
                                        {
                                            panelSource = rc.GetPanelElement(workspacePanel.PanelId);
                                            panelSourceConstruct = CreateRibbonPanelSource(rc, panelSource);
                                        }
                                    }                                        
                                }
                                else
                                {
                                    panelSource = content.GetPanelElement(workspacePanel.PanelId);
                                    panelSourceConstruct = CreateRibbonPanelSource(content, panelSource);
                                }

                                if (panelSourceConstruct != null)
                                {
                                    RibbonPanel panel = RibbonServices.CreateRibbonPanel();
                                    panel.Source = panelSourceConstruct;
                                    panel.UID = workspacePanel.PanelId;
                                    panel.IsVisible = workspacePanel.Show;
                                    tab.Panels.Add(panel);

                                    isAddPanel = true;
                                }
                            }
                        }
                    }
                }
            }
            return isAddPanel;
        }
        private bool AddSubRibbonTab(RibbonContent content, RibbonTab tab)
        {
            // Returns false for a missing or alias-free source. Otherwise it adds the panels of
            // the workspace tab whose id equals the source's element id, skipping entries without
            // a panel id or without a panel element.
            String strMenuGroup;
            String realTabId;
            SplitId(tab.Id, out strMenuGroup, out realTabId);

            // Check Ribbon Tab Source
            RibbonTabSource tabSource = content.GetTabElement(realTabId); ;

            if (tabSource == null || tabSource.Aliases.Count <= 0)
            {
                return false;
            }

            // Create ribbon contents
            WSRibbonTabSourceReference tabWorkspace = null;
            foreach (String strAlias in tabSource.Aliases)
            {
                tabWorkspace = GetWSTabSourceByStringName(content.CurWorkspace, tabSource);
                if (tabWorkspace != null)
                {
                    break;
                }
            }

            if (tabWorkspace.Panels != null)
            {
                foreach (WSRibbonPanelSourceReference workspacePanel in tabWorkspace.Panels)
                {
                    if (workspacePanel != null && !string.IsNullOrEmpty(workspacePanel.PanelId))
                    {
                        Cui.RibbonPanelSource panelSource = content.GetPanelElement(workspacePanel.PanelId);
                        if (panelSource == null)
                        {
                            continue;
                        }
                        UI.RibbonPanelSource panelSourceConstruct = CreateRibbonPanelSource(content, panelSource);

                        RibbonPanel panel = RibbonServices.CreateRibbonPanel();
                        panel.Source = panelSourceConstruct;
                        panel.UID = workspacePanel.PanelId;
                        panel.IsVisible = workspacePanel.Show;
                        tab.Panels.Add(panel);
                    }
                }
            }

            return true;
        }

        internal void CreateActiveTabContent(RibbonTab ribbonTab)
        {
            // Fills a tab's panels on demand; a tab that already has panels is left alone. The
            // group prefix of the tab id picks the cached content, and the tab source's
            // WorkspaceBehavior picks the path. MergeTabOnly only merges. MergeOrAddTab merges and
            // falls back to CreateTabContent when nothing was merged. Any other behaviour builds
            // with CreateTabContent.
            if (ribbonTab == null || ribbonTab.Panels.Count > 0)
            {
                return;
            }

            String strMenuGroup;
            String realTabId;

            SplitId(ribbonTab.Id, out strMenuGroup, out realTabId);

            RibbonContent ribbonContent;

            if (!RibbonMenuGroup.TryGetValue(strMenuGroup, out ribbonContent))
            {
                return;
            }

            RibbonTabSource tabSource = ribbonContent.GetTabElement(realTabId);
            if (tabSource == null)
            {
                return;
            }

            if (tabSource.WorkspaceBehavior == TabWorkspaceBehavior.MergeTabOnly)
            {
                MergeRibbonTab(ribbonContent, ribbonTab);
            }
            else if (tabSource.WorkspaceBehavior == TabWorkspaceBehavior.MergeOrAddTab)
            {
                if (!MergeRibbonTab(ribbonContent, ribbonTab))
                {
                    CreateTabContent(ribbonContent, ribbonTab);
                }
            }
            else//TabWorkspaceBehavior.Overrid
            {
                CreateTabContent(ribbonContent, ribbonTab);
            }
        }
        #endregion
        #region Panel methods

        private RibbonPanel CreatePanelContent<T>(RibbonContent content, T panelSource)
            where T : CustomizationElement
        {
            // Accepts either kind of panel reference and returns null for anything else, or for a
            // panel that is missing or cannot be built. Visibility comes from a workspace
            // reference's Show flag; a plain tab reference is always visible.
            if (!(panelSource is RibbonPanelSourceReference) && !(panelSource is WSRibbonPanelSourceReference))
            {
                return null;
            }

            var strPanelId = panelSource is RibbonPanelSourceReference
                ? (panelSource as RibbonPanelSourceReference).PanelId
                : (panelSource as WSRibbonPanelSourceReference).PanelId;
            if (String.IsNullOrEmpty(strPanelId))
            {
                return null;
            }

            var tabPanelSource = content.GetPanelElement(strPanelId);
            if (tabPanelSource == null)
            {
                return null;
            }
            UI.RibbonPanelSource panelSourceConstruct = CreateRibbonPanelSource(content, tabPanelSource);
            if (panelSourceConstruct == null)
                return null;

            RibbonPanel panel = RibbonServices.CreateRibbonPanel();
            panel.Source = panelSourceConstruct;
            panel.UID = strPanelId;
            panel.IsVisible = (panelSource as WSRibbonPanelSourceReference)?.Show ?? true;

            return panel;
        }

        #endregion

        /// <summary>
        /// /创建ribbon item
        /// </summary>
        /// <param name="ribbonItem"></param>
        /// <returns></returns>
        internal UI.RibbonItem CreateRibbonItem(RibbonContent ribbonContent, Cui.RibbonItem ribbonItem)
        {
            if (ribbonItem is null)
            {
                return null;
            }
            // Dispatches on the element's runtime type. The first test that matches wins, so an
            // element that passes an earlier test is never built by a later branch. A type with no
            // branch gives null. Rows, row panels and split buttons call back here for their
            // children, which makes building recursive.
            UI.RibbonItem item = null;
            if (ribbonItem is Cui.RibbonCommandButton)
            {
                item = CreateCommandButton(ribbonContent, ribbonItem as Cui.RibbonCommandButton);
            }
            else if (ribbonItem is Cui.RibbonControl)
            {
                item = CreateRibbonControl(ribbonContent, ribbonItem as Cui.RibbonControl);
            }
            else if (ribbonItem is Cui.RibbonButton)
            {
                item = CreateRibbonButton(ribbonContent, ribbonItem as Cui.RibbonButton);
            }
            else if (ribbonItem is Cui.RibbonRowPanel)
            {
                item = CreateRibbonRowPanel(ribbonContent, ribbonItem as Cui.RibbonRowPanel);
            }
            else if (ribbonItem is Cui.RibbonRow)
            {
                item = CreateRibbonRow(ribbonContent, ribbonItem as Cui.RibbonRow);
            }
            else if (ribbonItem is Cui.RibbonDataBoundDropDown)
            {
                item = CreateDropDownButton(ribbonContent, ribbonItem as Cui.RibbonDataBoundDropDown);
            }
            else if (ribbonItem is Cui.RibbonSplitButton)
            {
                item = CreateSplitButton(ribbonContent, ribbonItem as Cui.RibbonSplitButton);
            }
            else if (ribbonItem is Cui.RibbonSeparator)
            {
                item = CreateRibbonSeparator(ribbonContent, ribbonItem as Cui.RibbonSeparator);
            }
            else if (ribbonItem is Cui.RibbonToggleButton)
            {
                item = CreateToggleButton(ribbonContent, ribbonItem as Cui.RibbonToggleButton);
            }
            else if (ribbonItem is Cui.RibbonGalleryControl)
            {
                item = CreateRibbonGalleryControl(ribbonContent, ribbonItem as Cui.RibbonGalleryControl);
            }
            else if (ribbonItem is Cui.RibbonFoldPanel)
            {
                item = CreateRibbonFoldPanel(ribbonItem as Cui.RibbonFoldPanel);
            }

            // Checked on its own after the chain, so a panel break always yields a new panel
            // break, even if an earlier branch also matched.
            if (ribbonItem is Cui.RibbonPanelBreak)
            {
                item = CreateRibbonPanelBreak(ribbonItem as Cui.RibbonPanelBreak);
            }

            if (item != null)
            {
                // The built item's UID records the customization element id, whichever branch
                // built it.
                item.UID = ribbonItem.ElementID;
            }

            return item;
        }

        private static UI.RibbonPanelBreak CreateRibbonPanelBreak(Cui.RibbonPanelBreak source)
        {
            if (source is null)
            {
                return null;
            }

            return new UI.RibbonPanelBreak();
        }

        /// <summary>
        /// 创建ribbon pannel source
        /// </summary>
        /// <param name="panelSource"></param>
        /// <returns></returns>
        private UI.RibbonPanelSource CreateRibbonPanelSource(RibbonContent content, Cui.RibbonPanelSource source)
        {
            if (source is null)
            {
                return null;
            }
            // Copies id, title and key tip; a dialog launcher is added only when the source names
            // a command id.
            UI.RibbonPanelSource panelSource = new UI.RibbonPanelSource();
            panelSource.Id = source.ElementID;
            panelSource.Title = source.Text;
            panelSource.KeyTip = source.KeyTip;
            if (source.DialogBoxLauncher != null && !String.IsNullOrEmpty(source.DialogBoxLauncher.CommandID))
            {
                // The command id is first resolved as a macro, which gives the launcher the
                // macro's command handler and a tooltip built from the macro. Failing that, a
                // registered control with that id is used, but only if it is a RibbonButton; its
                // tooltip, handler and parameter are copied.
                var macro = content.GetMacroGroupElement(source.DialogBoxLauncher.CommandID);
                if (macro != null)
                {
                    var dialogLauncher = new Ribbon.DialogLauncher { KeyTip = source.DialogBoxLauncher.KeyTip };
                    dialogLauncher.CommandHandler = Application.UIBindings.Commands[macro.macro.Command];
                    SetRibbonElementToolTipText(dialogLauncher, macro);
                    panelSource.DialogLauncher = dialogLauncher;
                }
                else
                {
                    //Find dialog launcher in ribbon control group
                    var ribbonItem = RibbonContent.GetRibbonControl(source.DialogBoxLauncher.CommandID, true);
                    if (ribbonItem != null)
                    {
                        var ribbonButton = ribbonItem as UI.RibbonButton;
                        if (ribbonButton != null)
                        {
                            var dialogLauncher = new Ribbon.DialogLauncher
                            {
                                ToolTip = ribbonButton.ToolTip,
                                KeyTip = source.DialogBoxLauncher.KeyTip
                            };

                            dialogLauncher.CommandHandler = ribbonButton.CommandHandler;
                            dialogLauncher.CommandParameter = ribbonButton.CommandParameter;
                            panelSource.DialogLauncher = dialogLauncher;
                        }
                    }
                }
            }

            //For item break and row break in panel add item
            UI.RibbonItem ribbonRow = null;
            // Only rows and panel breaks at the top level are kept; other element kinds are
            // ignored. A row break goes before each row that is not the first item, so the items
            // Row, Row, PanelBreak, Row become Row, RowBreak, Row, PanelBreak, RowBreak, Row.
            for (int iRow = 0; iRow < source.Items.Count; iRow++)
            {
                Cui.RibbonItem rowItem = source.Items[iRow];
                if (rowItem != null)
                {
                    if (rowItem is Cui.RibbonRow)
                    {
                        if (iRow != 0)
                        {//当row位于pannel中间时，要添加row break
                            panelSource.Items.Add(new RibbonRowBreak());
                        }
                        ribbonRow = CreateRibbonItem(content, rowItem);
                        if (ribbonRow != null)
                        {
                            panelSource.Items.Add(ribbonRow);
                        }
                    }
                    else if (rowItem is Cui.RibbonPanelBreak)
                    {
                        panelSource.Items.Add(new UI.RibbonPanelBreak());
                    }
                }
            }
            return panelSource;
        }

        /// <summary>
        /// 创建ribbon command button
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private Ribbon.RibbonCommandButton CreateCommandButton(RibbonContent ribbonContent, Cui.RibbonCommandButton source)
        {
            if (source is null)
            {
                return null;
            }

            // The button object comes from the registered controls for the source id rather than
            // being created here; a missing or differently typed control drops the item.
            UI.RibbonItem item = RibbonContent.GetRibbonControl(source.Id, true);
            if (item is null)
            {
                return null;
            }
            var ribbonCommandButton = item as Ribbon.RibbonCommandButton;
            if (ribbonCommandButton is null)
            {
                return null;
            }

            ribbonCommandButton.Orientation = Orientation.Vertical;

            RibbonControlAttribute.SetRibbonButtonStyle(source.ButtonStyle, ribbonCommandButton);

            var macroID = source.MacroID;
            // Without a macro id, the registered button is returned with only orientation and
            // style applied. With one, a macro that cannot be found drops the whole button.
            if (!String.IsNullOrEmpty(macroID))
            {
                ribbonCommandButton.Text = source.Text;
                ribbonCommandButton.KeyTip = source.KeyTip;
                ribbonCommandButton.GroupName = source.GroupName;
                // This plain string becomes the first title choice of SetRibbonElementToolTipText
                // below, which then replaces it with a full tooltip.
                ribbonCommandButton.ToolTip = source.TooltipTitle;
                var macro = ribbonContent.GetMacroGroupElement(macroID);
                if (macro is null)
                {
                    return null;
                }

                if (string.IsNullOrEmpty(ribbonCommandButton.Text) && !String.IsNullOrEmpty(macro.macro.Name))
                {
                    ribbonCommandButton.Text = macro.macro.Name;
                }

                if (macro.ElementID != null)
                {
                    // The small and large images are looked up in the content's file by the
                    // macro's image names.
                    BindImage(ribbonCommandButton, ribbonContent.FileName, macro.macro.SmallImage, true);
                    BindImage(ribbonCommandButton, ribbonContent.FileName, macro.macro.LargeImage, false);
                }
                ribbonCommandButton.MenuMacroId = macro.ElementID;
                // Only the command of the first macro entry is used, and it also selects the
                // command handler.
                ribbonCommandButton.Macro = macro.Macros[0].Command;
                ribbonCommandButton.Id = macro.ElementID;
                ribbonCommandButton.CommandHandler = Application.UIBindings.Commands[ribbonCommandButton.Macro];
                // The ID_AuthorPalette button becomes a checked two-state toggle, the same setting
                // updateBlockEditTabDefaultInfo applies again to a reused ID_BlockEditorTab.
                if ("ID_AuthorPalette" == ribbonCommandButton.MenuMacroId)
                {
                    ribbonCommandButton.IsCheckable = true;
                    ribbonCommandButton.IsChecked = true;
                    ribbonCommandButton.IsThreeState = false;
                }


                SetRibbonElementToolTipText(ribbonCommandButton, macro);
                SetToolTipData(ribbonCommandButton.ToolTip as UI.RibbonToolTip, ribbonCommandButton.MenuMacroId);
            }

            return ribbonCommandButton;
        }

        public bool BindImage(UI.RibbonItem ribbonItem, String fileName, String imageName, Boolean isSmallSize)
        {
            // Sets one image slot of an item. An SVG result is assigned directly. A bitmap result
            // wrapped in BitImgProxy is bound one-way to the proxy's Image property, so later
            // changes reach the item. Any other result clears the slot. The return value is true
            // on every path.
            Ribbon.ImageType imageType = ObservableThemedImageSource.Instance.Images.GetImage(fileName, imageName, isSmallSize, out object image);
            if (imageType == Ribbon.ImageType.Svg)
            {
                var source = image as ImageSource;
                if (isSmallSize)
                {
                    ribbonItem.Image = source;
                }
                else
                {
                    ribbonItem.LargeImage = source;
                }
                return true;
            }

            if (imageType == Ribbon.ImageType.Bitmap)
            {
                var proxy = image as BitImgProxy;
                if (proxy != null)
                {
                    if (isSmallSize)
                    {
                        ribbonItem.BindingDatas[UI.RibbonItem.ImagePropertyName] = CreateBindings(proxy, "Image", null, null, BindingMode.OneWay);

                    }
                    else
                    {
                        ribbonItem.BindingDatas[UI.RibbonItem.LargeImagePropertyName] = CreateBindings(proxy, "Image", null, null, BindingMode.OneWay);
                    }
                    return true;
                }
            }

            if (isSmallSize)
            {
                ribbonItem.Image = null;
            }
            else
            {
                ribbonItem.LargeImage = null;
            }
            return true;
        }

        private BindingBase CreateBindings(object source, object propPath, object converterParameter = null, IValueConverter converter = null, BindingMode bindMode = BindingMode.Default)
        {
            // Builds a binding from a source and a property path; propPath is turned into text
            // with ToString. Any failure while creating the path is thrown again as a plain
            // Exception with the same message.
            Binding binding = new Binding();
            binding.Source = source;

            try
            {
                binding.Path = new System.Windows.PropertyPath(propPath.ToString());
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            binding.Mode = bindMode;
            binding.Converter = converter;
            binding.ConverterParameter = converterParameter;
            return binding;
        }

        private static void SetToolTipData(UI.RibbonToolTip ribbonToolTip, String uriKey)
        {
            if (String.IsNullOrEmpty(uriKey))
            {
                return;
            }
        }

        /// <summary>
        /// 创建ribbon control
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static UI.RibbonItem CreateRibbonControl(RibbonContent ribbonContent, Cui.RibbonControl source)
        {
            if (source is null)
            {
                return null;
            }
            // Reuses the registered control for the id. Text is overwritten only when the source
            // has text, and MinWidth only when it is a number. A numeric MaxWidth is applied to
            // the item's Width.
            UI.RibbonItem item = RibbonContent.GetRibbonControl(source.Id, true);
            if (item is null)
            {
                return null;
            }
            item.Id = source.Id;
            if (!String.IsNullOrEmpty(source.Text))
            {
                item.Text = source.Text;
            }
            if (!double.IsNaN(source.MinWidth))
            {
                item.MinWidth = source.MinWidth;
            }
            if (!double.IsNaN(source.MaxWidth))
            {
                item.Width = source.MaxWidth;
            }


            item.KeyTip = source.KeyTip;

            return item;
        }

        /// <summary>
        /// 创建ribbon row panel
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private UI.RibbonRowPanel CreateRibbonRowPanel(RibbonContent ribbonContent, Cui.RibbonRowPanel source)
        {
            if (source is null)
            {
                return null;
            }
            // Copies the layout settings, then flattens each child row into the panel's items,
            // followed by a row break. Children that are not rows are ignored. For example, rows
            // [A, B] and [C] give A, B, RowBreak, C, RowBreak.
            UI.RibbonRowPanel item = new UI.RibbonRowPanel();
            item.Id = source.Id;
            item.Text = source.Text;
            item.IsTopJustified = source.TopJustify;
            item.ResizePriority = source.ResizePriority;
            RibbonControlAttribute.SetRowPanelResizeStyle(source.ResizeStyle, item);

            for (int iIndex = 0; iIndex < source.Items.Count; iIndex++)
            {
                Cui.RibbonItem rowSource = source.Items[iIndex];
                if (rowSource != null)
                {
                    Cui.RibbonRow row = rowSource as Cui.RibbonRow;
                    if (row != null)
                    {
                        foreach (Cui.RibbonItem rowItem in row.Items)
                        {
                            UI.RibbonItem rowButton = CreateRibbonItem(ribbonContent, rowItem);
                            if (rowButton != null)
                            {
                                item.Items.Add(rowButton);
                            }
                        }
                        item.Items.Add(new RibbonRowBreak());
                    }
                }
            }

            return item;
        }

        private UI.RibbonRowPanel CreateRibbonRow(RibbonContent ribbonContent, Cui.RibbonRow source)
        {
            if (source is null)
            {
                return null;
            }

            // Builds a new row panel holding the built items of one row. Items that fail to build
            // are left out, and no row break is added.
            UI.RibbonRowPanel item = new UI.RibbonRowPanel();
            foreach (Cui.RibbonItem rowItem in source.Items)
            {
                UI.RibbonItem rowButton = CreateRibbonItem(ribbonContent,rowItem);
                if (rowButton != null)
                {
                    item.Items.Add(rowButton);
                }
            }

            return item;
        }

        private static Ribbon.RibbonDataBoundDropDown CreateDropDownButton(RibbonContent ribbonContent, Cui.RibbonDataBoundDropDown source)
        {
            if (source is null)
            {
                return null;
            }

            // Uses the registered control for the id, which must be a data-bound drop-down; it is
            // set up as a vertical, non-split button.
            UI.RibbonItem item = RibbonContent.GetRibbonControl(source.Id, true);
            if (item is null)
            {
                return null;
            }
            var dropDownButton = item as Ribbon.RibbonDataBoundDropDown;
            if (dropDownButton is null)
            {
                return null;
            }
            dropDownButton.Id = source.Id;
            dropDownButton.Text = source.Text;
            dropDownButton.Orientation = Orientation.Vertical;
            dropDownButton.KeyTip = source.KeyTip;
            dropDownButton.IsSplit = false;

            RibbonControlAttribute.SetRibbonButtonStyle(source.ButtonStyle, dropDownButton);
            RibbonControlAttribute.SetRibbonSplitButtonListStyle(source.ListStyle, dropDownButton);

            return dropDownButton;
        }

        /// <summary>
        /// 创建split button
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private UI.RibbonSplitButton CreateSplitButton(RibbonContent ribbonContent, Cui.RibbonSplitButton source)
        {
            if (source is null)
            {
                return null;
            }
            // Starts from the registered split button. Its tooltip is saved before source values
            // overwrite it, for the ExecuteDefault case below.
            var item = RibbonContent.GetRibbonControl(source.Id, true);
            if (item is null)
            {
                return null;
            }
            var splitButton = item as UI.RibbonSplitButton;

            if (splitButton is null)
            {
                return null;
            }

            var tooltip = item.ToolTip;

            splitButton.Orientation = Orientation.Vertical;

            RibbonControlAttribute.SetRibbonSplitButtonBehavior(source.Behavior, splitButton);

            splitButton.Id = source.ElementID;
            splitButton.KeyTip = source.KeyTip;
            splitButton.ToolTip = source.TooltipTitle;
            splitButton.Description = source.Description;
            splitButton.Text = source.Text;
            RibbonControlAttribute.SetRibbonButtonStyle(source.ButtonStyle, splitButton);
            // Only the split button with this element id gets the source's images bound here,
            // before its items are built. The ShowExtendedQuickView branch binds the images again
            // for its buttons.
            if (source.ElementID?.CompareTo("ID_RBN_SPLITBTN_PASTE_0001") == 0)
            {
                if (!String.IsNullOrEmpty(source.LargeImage))
                {
                    BindImage(splitButton, ribbonContent.FileName, source.LargeImage, false);
                }
                if (!String.IsNullOrEmpty(source.SmallImage))
                {
                    BindImage(splitButton, ribbonContent.FileName, source.SmallImage, true);
                }
            }


            // Children are built recursively. The first child, if it is a command button, is the
            // one the behaviours below borrow from.
            foreach (Cui.RibbonItem sourceItem in source.Items)
            {
                UI.RibbonItem splitItem = CreateRibbonItem(ribbonContent, sourceItem);
                if (splitItem != null)
                {
                    splitButton.Items.Add(splitItem);
                }
            }

            // Extended quick view prefers the source's own command macro. Without a command id, it
            // borrows handler, tooltip, description and id from the first child command button,
            // but only when that button has a macro.
            if (source.Behavior == RibbonSplitButtonBehavior.ShowExtendedQuickView)
            {
                if (source.Command != null && !String.IsNullOrEmpty(source.Command.CommandID))
                {
                    var macro = ribbonContent.GetMacroGroupElement(source.Command.CommandID);
                    if (macro != null)
                    {
                        splitButton.CommandHandler = Application.UIBindings.Commands[macro.macro.Command];
                    }
                }
                else if (splitButton.Items.Count > 0)
                {
                    var commandButton = splitButton.Items[0] as Ribbon.RibbonCommandButton;
                    if (commandButton != null)
                    {
                        var macro = commandButton.Macro;
                        if (!string.IsNullOrEmpty(macro))
                        {
                            splitButton.CommandHandler = Application.UIBindings.Commands[macro];
                            splitButton.ToolTip = commandButton.ToolTip;
                            splitButton.Description = commandButton.Description;
                            splitButton.Id = commandButton.Id;
                        }
                    }
                }
                if (!String.IsNullOrEmpty(source.LargeImage))
                {
                    BindImage(splitButton, ribbonContent.FileName, source.LargeImage, false);
                }
                if (!String.IsNullOrEmpty(source.SmallImage))
                {
                    BindImage(splitButton, ribbonContent.FileName, source.SmallImage, true);
                }
            }
            else if (source.Behavior == RibbonSplitButtonBehavior.ExecuteDefault)
            {
                // ExecuteDefault restores the registered tooltip when the source left the tooltip
                // empty.
                if (splitButton.ToolTip == null || string.IsNullOrEmpty(splitButton.ToolTip.ToString()))
                {
                    splitButton.ToolTip = tooltip;
                }
            }
            else
            {
                // Other behaviours borrow from the first child command button: ExecuteSameCommand
                // takes its id, any other behaviour its text. Both take its handler when it has a
                // macro, and always take its tooltip and description.
                if (splitButton.Items.Count > 0)
                {
                    var commandButton = splitButton.Items[0] as Ribbon.RibbonCommandButton;
                    if (commandButton != null)
                    {
                        if (source.Behavior == RibbonSplitButtonBehavior.ExecuteSameCommand)
                        {
                            splitButton.Id = commandButton.Id;
                        }
                        else
                        {
                            splitButton.Text = commandButton.Text;
                        }
                        var macro = commandButton.Macro;
                        if (!string.IsNullOrEmpty(macro))
                        {
                            splitButton.CommandHandler = Application.UIBindings.Commands[macro];
                        }
                        splitButton.ToolTip = commandButton.ToolTip;
                        splitButton.Description = commandButton.Description;
                    }
                }
            }

            // The list style is applied last, after all items and behaviour settings.
            RibbonControlAttribute.SetRibbonSplitButtonListStyle(source.ListStyle, splitButton);

            return splitButton;
        }

        /// <summary>
        /// 创建ribbon separator
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static UI.RibbonSeparator CreateRibbonSeparator(RibbonContent ribbonContent, Cui.RibbonSeparator source)
        {
            if (source is null)
            {
                return null;
            }
            // A line separator without an id needs no registered control and is created fresh.
            // Otherwise the registered separator for the id is reused and styled.
            if (String.IsNullOrEmpty(source.Id) && (source.SeparatorStyle == RibbonSeparatorStyle.Line))
            {
                return new UI.RibbonSeparator();
            }

            UI.RibbonItem item = RibbonContent.GetRibbonControl(source.Id, true);
            if (item is null)
            {
                return null;
            }
            var separator = item as UI.RibbonSeparator;
            if (separator is null)
            {
                return null;
            }

            separator.Id = source.Id;
            RibbonControlAttribute.SetRibbonSeparatorStyle(source.SeparatorStyle, separator);

            return separator;
        }

        /// <summary>
        /// 创建ribbon toggle button
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static UI.RibbonToggleButton CreateToggleButton(RibbonContent ribbonContent, Cui.RibbonToggleButton source)
        {
            if (source is null)
            {
                return null;
            }
            // Reuses the registered toggle button for the id; a missing or differently typed
            // control gives null.
            UI.RibbonItem item = RibbonContent.GetRibbonControl(source.Id, true);
            if (item is null)
            {
                return null;
            }
            var toggleButton = item as UI.RibbonToggleButton;
            if (toggleButton is null)
            {
                return null;
            }
            toggleButton.Text = source.Text;
            toggleButton.Orientation = Orientation.Vertical;
            toggleButton.KeyTip = source.KeyTip;
            RibbonControlAttribute.SetRibbonButtonStyle(source.ButtonStyle, toggleButton);
            return toggleButton;
        }

        private static UI.RibbonFoldPanel CreateRibbonFoldPanel(Cui.RibbonFoldPanel source)
        {
            // Returns a new, empty fold panel; nothing from the source is copied.
            if (source is null)
            {
                return null;
            }

            return new UI.RibbonFoldPanel();
        }

        private static UI.RibbonItem CreateRibbonGalleryControl(RibbonContent ribbonContent, Cui.RibbonGalleryControl source)
        {
            if (source is null)
            {
                return null;
            }

            // A gallery is built as a generic ribbon control first, then its display mode is
            // applied. The cast to RibbonGallery uses as, so a control of another type is passed
            // on as null.
            Cui.RibbonControl sourceRibbonControl = source;
            UI.RibbonItem item = CreateRibbonControl(ribbonContent, sourceRibbonControl);

            if (item != null)
            {
                var ribbonGallery = item as RibbonGallery;
                RibbonControlAttribute.SetGalleryDisplayMode(source.DisplayMode, ribbonGallery);
            }

            return item;
        }

        /// <summary>
        /// 创建ribbon button
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static UI.RibbonButton CreateRibbonButton(RibbonContent ribbonContent, Cui.RibbonButton source)
        {
            if (source is null)
            {
                return null;
            }
            // Reuses the registered button for the id and applies id, text, key tip, vertical
            // orientation and button style.
            UI.RibbonItem item = RibbonContent.GetRibbonControl(source.Id, true);
            if (item is null)
            {
                return null;
            }
            var ribbonButton = item as UI.RibbonButton;
            if (ribbonButton is null)
            {
                return null;
            }
            ribbonButton.Id = source.Id;
            ribbonButton.Text = source.Text;
            ribbonButton.Orientation = Orientation.Vertical;
            ribbonButton.KeyTip = source.KeyTip;
            RibbonControlAttribute.SetRibbonButtonStyle(source.ButtonStyle, ribbonButton);
            return ribbonButton;
        }

        /// <summary>
        /// Splits an id of the form group#tab at the first '#'. For GROUP#TAB1, the group is GROUP
        /// and the tab id is TAB1. A '#' at position 0, as in #TAB1, or no '#' at all leaves the
        /// group null and returns the whole text as the tab id. Null or empty input gives two
        /// nulls.
        /// </summary>
        public void SplitId(String combineId, out String menuGroupName, out String realTabId)
        {
            menuGroupName = null;
            realTabId = null;
            if (!String.IsNullOrEmpty(combineId))
            {
                int pos = combineId.IndexOf('#');
                if (pos > 0)
                {
                    menuGroupName = combineId.Substring(0, pos);
                    realTabId = combineId.Substring(pos + 1);
                }
                else
                {
                    realTabId = combineId;
                }
            }
        }

        /// <summary>
        /// The inverse of SplitId: GROUP and TAB1 give GROUP#TAB1, and a null or empty group
        /// returns the tab id unchanged.
        /// </summary>
        public String CombineId(String menuGroupName, String tabId)
        {
            String combineId = null;

            if (!String.IsNullOrEmpty(menuGroupName))
            {
                combineId = menuGroupName + "#";
                combineId += tabId;
            }
            else
            {
                combineId = tabId;
            }

            return combineId;
        }
    }
}
