/*
 * Hosts the application's ribbon control inside a dockable palette set and keeps it in step with
 * the loaded customization files, the current workspace, the open documents and a set of system
 * variables. Initialize builds the ribbon from the main customization file, attaches it to the
 * palette and subscribes to palette, document, selection, modal and idle events;
 * OnRibbonPaletteSetDestroy removes most of those subscriptions again. Customization files are
 * loaded into CustomizationArray and into RibbonConstructor's menu-group table, and ApplyWorkspace
 * then rebuilds the tabs from the current workspace. Much of the heavy work is deferred by flags
 * that OnApplicationIdle consumes. Ribbon tab and panel state is written to the profile's
 * StorageRoot/Ribbon section on save and read back from the gws file on load.
 */
extern alias msxml;
using Solvania.Renvevel.Internal.Reactors;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Windows;
using Solvania.Internal.Windows;
using Solvania.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Customization;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Interop;
using dalvivoApp = Solvania.Renvevel.ApplicationServices.Application;
using dalvivoCore = Solvania.Renvevel.ApplicationServices.Core.Application;
using RibbonControl = Solvania.Windows.RibbonControl;
using RibbonAutoHideMode = Solvania.Internal.Windows.RibbonAutoHideMode;
using RibbonLockModes = Solvania.Internal.Windows.RibbonLockModes;
using Orientation = System.Windows.Controls.Orientation;
using NativeMethods = Solvania.Renvevel.Internal.Windows.NativeMethods;
using static Solvania.Renvevel.Internal.Windows.RibbonConstructor;
namespace Solvania.Renvevel.Ribbon
{
    using MSXML2 = msxml::MSXML2;

    /// <summary>
    /// Palette set whose single visual is the ribbon control; it also acts as the ribbon's host
    /// window and raises the host events declared at the end of the class.
    /// </summary>
    public class RibbonPaletteSet : PaletteSet, IRibbonControlHostWindow
    {
        /// <summary>
        /// The one ribbon control owned by this palette; BuildRibbonBar and the constructor create
        /// it only when it is still null.
        /// </summary>
        private RibbonControl _ribbonControl;
        private DocumentSwitchControl _documentSwitchControl;
        /// <summary>
        /// Container that wraps the ribbon for AddVisual; created once in HostRibbonBar.
        /// </summary>
        private DalvivoRibbonDockContainer _ribbonControlContainer;
        /// <summary>
        /// Last auto-hide mode for which the docked height was applied; OnApplicationIdle
        /// recomputes the height whenever the ribbon's current mode differs from it, and a
        /// workspace switch seeds it from the workspace's saved mode.
        /// </summary>
        private RibbonAutoHideMode _prevAutoHideMode = RibbonAutoHideMode.None;
        /// <summary>
        /// Set when a load or unload was done with delay; OnApplicationIdle clears it and then
        /// rebuilds the ribbon through UpdateRibbonIdle.
        /// </summary>
        private bool _updateRibbonOnIdle;

        /// <summary>
        /// Set when a partial customization file is unloaded with delay, so the idle pass reloads
        /// the main customization file before rebuilding.
        /// </summary>
        private bool _unLoadCuiIfReloadOnIdle;

        /// <summary>
        /// Wanted visibility of the ribbon tabs; it only takes effect in UpdateRibbonIdle when
        /// _visibleChangeIdle is also set.
        /// </summary>
        private bool _visible = true;

        /// <summary>
        /// Becomes true after ApplyWorkspace has built tabs once, so later calls raise
        /// WorkspaceUnloading before clearing them.
        /// </summary>
        private bool _workspaceLoaded;

        /// <summary>
        /// Marks that _visible changed and UpdateRibbonIdle must either apply the workspace or
        /// clear all tabs.
        /// </summary>
        private bool _visibleChangeIdle;

        /// <summary>
        /// Idle-time resize request consumed by OnApplicationIdle.
        /// </summary>
        private bool _bResizeOnIdle;

        /// <summary>
        /// Loaded customization sections; index 0 is the main file (see MainCui) and any later
        /// entries are its partial files.
        /// </summary>
        private List<CustomizationSection> _customizationArray = new List<CustomizationSection>();

        /// <summary>
        /// Name of the workspace last applied, used to skip rebuilding when WSCURRENT changes to
        /// the same workspace.
        /// </summary>
        private string _curWorkSpaceName = "";

        /// <summary>
        /// Static, so only the first WndPaint of the process posts the size-changed message.
        /// </summary>
        private static bool _refreshRibbonControlSize = true;
        /// <summary>
        /// Mirrors the TEXTEDITOR system variable being 1; the mouse handlers and the idle hit-test
        /// logic consult it.
        /// </summary>
        internal static bool _mbMtextEditing = false; // 菜单文字编辑标志

        /// <summary>
        /// Static and replaced by each constructor call; Initialize starts it and the destroy
        /// handler stops it.
        /// </summary>
        private static SysvarBindingManager _SysvarBindingMgr = null;

        //记录面板因是否特定模式而被禁用的状况，位宽和ContextPanelType相同，用于加速环境上下文面板状态的更新
        int _contextPanelDisableState = 0;

        //记录面板是和哪个标签关联，用于更新上下文面板禁用状态
        static readonly (ContextPanelType panelType, string tabId)[] _panelDisableEntries =
        {
            (ContextPanelType.HatchEdit, RibbonConstructor.ContextPanelTabIds[ContextPanelType.HatchEdit]),
            (ContextPanelType.Image, RibbonConstructor.ContextPanelTabIds[ContextPanelType.Image]),
            (ContextPanelType.TableCell, RibbonConstructor.ContextPanelTabIds[ContextPanelType.TableCell]),
        };

        //用于记录mtext编辑器处理非同进程，隐藏非文字编辑面板
        private Collection<RibbonTab> mDisableTabList = new Collection<RibbonTab>();

        /// <summary>
        /// The GUID given here is the same one, in braces, that IsCurWorkSpaceShowRibbon and
        /// SetCurWorkSpaceShowRibbon look for among a workspace's dockable windows.
        /// </summary>
        internal RibbonPaletteSet() : base("功能区", "_RIBBON", new Guid("B1AC3ED0-9573-4569-A97A-D9CAE382F5D2"))
        {
            if (_ribbonControl == null)
            {
                _ribbonControl = new RibbonControl();
                _ribbonControl.DragDropOption = RibbonDragDropOptions.Enabled;
            }
            // 创建系统变量绑定关系
            _SysvarBindingMgr = new SysvarBindingManager();
            // 设置快速访问工具栏样式
            Uri uri = new Uri("/GcWindows;component/Themes/generic.xaml", UriKind.Relative);
            // Merges the generic theme dictionary into the ribbon's own resources, so its styles
            // apply only inside the ribbon control.
            _ribbonControl.Resources.MergedDictionaries.Add((ResourceDictionary)System.Windows.Application.LoadComponent(uri));


        }

        /// <summary>
        /// Maps the palette's docking to a ribbon dock side; when docked it reads DockEnabled, not
        /// Dock, so a palette docked with DockEnabled set to several sides falls to the default and
        /// reports None.
        /// </summary>
        public RibbonDock DockState
        {
            get
            {
                if (Dock == DockSides.None)
                {
                    return RibbonDock.None;
                }
                else
                {
                    RibbonDock ribbonDock = RibbonDock.None;
                    switch (DockEnabled)
                    {
                        case DockSides.Left: ribbonDock = RibbonDock.Left; break;
                        case DockSides.Right: ribbonDock = RibbonDock.Right; break;
                        case DockSides.Top: ribbonDock = RibbonDock.Top; break;
                        case DockSides.Bottom: ribbonDock = RibbonDock.Bottom; break;
                        default:
                            ribbonDock = RibbonDock.None;
                            break;
                    }
                    return ribbonDock;
                }
            }
        }

        /// <summary>
        /// Keeps focus when the base palette wants it, or when the ribbon's window has keyboard
        /// focus within it and the focused element is a text box, so typing into a ribbon text
        /// field is not interrupted.
        /// </summary>
        public override bool KeepFocus
        {
            get
            {
                if (base.KeepFocus)
                    return true;
                return IsKeepFocus(RibbonControl);
            }
        }

        public override bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
            }
        }

        public RibbonControl RibbonControl
        {
            get
            {
                return _ribbonControl;
            }
        }

        internal DocumentSwitchControl DocumentSwitchControl
        {
            get
            {
                return _documentSwitchControl;
            }
            set { _documentSwitchControl = value; }
        }


        /// <summary>
        /// Shared list behind MainCui; InitMenuGroup and MenuUnload clear and refill it.
        /// </summary>
        private List<CustomizationSection> CustomizationArray
        {
            get { return _customizationArray; }
        }


        /// <summary>
        /// A vertical ribbon without auto-hide does not post the resize message; every other size
        /// change does.
        /// </summary>
        private void OnRibbonControlSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (RibbonControl.RibbonOrientation == Orientation.Vertical && RibbonControl.AutoHideMode == RibbonAutoHideMode.None)
                return;

            PostRibbonControlSizeChangedMessage();
        }

        /// <summary>
        /// Posts message 533 to the palette window; skipped while the ribbon has no presentation
        /// source, since there is no window to handle it yet.
        /// </summary>
        private void PostRibbonControlSizeChangedMessage()
        {
            if (PresentationSource.FromVisual(RibbonControl) == null)
                return;
            NativeMethods.PostMessage(this.Handle, 533u, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Order matters: the ribbon is built and hosted before the palette events are attached,
        /// and any exception is only traced, so a failure part-way leaves the remaining
        /// subscriptions unmade.
        /// </summary>
        internal void Initialize()
        {
            try
            {
                _SysvarBindingMgr.Initialize();
                DockEnabled = DockSides.Top;
                EnableTransparency(false);
                // The auto-hide button style is offered only when the ribbon already has an
                // auto-hide mode; both variants keep the properties menu, close button and auto
                // roll-up.
                Style = (RibbonControl.AutoHideMode != RibbonAutoHideMode.None) ? (PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowCloseButton | PaletteSetStyles.EnableAutoRollUp) : (PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowCloseButton | PaletteSetStyles.EnableAutoRollUp);
                Dock = DockSides.Top;
                RibbonControl.PropertyChanged += new PropertyChangedEventHandler(RibbonControl_PropertyChanged);

                ControlSupportMgr.Instance.Init();
                // BuildRibbonBar loads the main customization file and applies the workspace
                // before HostRibbonBar hands the control to the palette.
                BuildRibbonBar();
                HostRibbonBar();
                this.SizeChanged += new PaletteSetSizeEventHandler(OnRibbonPaletteSetSizeChanged);
                this.StateChanged += new PaletteSetStateEventHandler(OnRibbonPaletteSetStateChanged);
                this.PaletteSetMoved += new PaletteSetMoveEventHandler(OnRibbonPaletteSetMoved);
                this.PaletteSetDestroy += new PaletteSetDestroyEventHandler(OnRibbonPaletteSetDestroy);
                this.PaletteSetHostMoved += new PaletteSetMoveEventHandler(OnRibbonPaletteSetHostMoved);
                this.Save += new PalettePersistEventHandler(RibbonPaletteSet_Save);
                this.Load += new PalettePersistEventHandler(RibbonPaletteSet_Load);
                this.DockStateChanged += new EventHandler(OnDockStateChangedRibbonPaletteSet);
                // LoadRibbon events from the customization manager drive later loads and unloads
                // through OnLoadRibbonRibbonPaletteSet.
                CuiEventManager.Instance().LoadRibbon += new LoadRibbonEventHandler(OnLoadRibbonRibbonPaletteSet);
                dalvivoCore.SystemVariableChanged += new SystemVariableChangedEventHandler(OnAppSystemVariableChanged);
                dalvivoCore.Idle += new EventHandler(OnApplicationIdle);
                dalvivoCore.DocumentManager.DocumentCreateStarted += new DocumentCollectionEventHandler(OnDocumentCreateStarted);
                dalvivoCore.DocumentManager.DocumentCreated += new DocumentCollectionEventHandler(OnDocumentCreated);
                dalvivoCore.DocumentManager.DocumentDestroyed += new DocumentDestroyedEventHandler(OnDocumentDestroyed);
                dalvivoCore.DocumentManager.DocumentActivated += new DocumentCollectionEventHandler(OnDocumentActivated);
                dalvivoApp.UIBindings.Collections.Selection.CollectionChanged += new NotifyCollectionChangedEventHandler(Selection_CollectionChanged);
                // Copies TOOLTIPS and MENUBAR into the component manager once; later changes
                // arrive through OnAppSystemVariableChanged.
                InitSysVar();
                dalvivoCore.EnterModal += new EventHandler(OnApplicationEnterModal);
                dalvivoCore.LeaveModal += new EventHandler(OnApplicationLeaveModal);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }

        }


        /// <summary>
        /// Any change to the selection set refreshes contextual tabs through RibbonConstructor with
        /// the Selection reason and no variable name.
        /// </summary>
        void Selection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateContextualPanelBySelection();
        }

        private void UpdateContextualPanelBySelection()
        {
            RibbonConstructor.Instance.UpdateContextualPanel(TriggerReason.Selection, "");
        }

        /// <summary>
        /// While multiline text is being edited, a press inside the ribbon hands focus away from
        /// the text editor so ribbon controls can take it.
        /// </summary>
        private void RibbonControlPreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_mbMtextEditing)
            {
                Util.EnableMTextEditorFocus(true, false);
            }
        }
        /// <summary>
        /// Focus returns to the text editor only when the pointer really left the ribbon's screen
        /// rectangle, since MouseLeave can also fire when the pointer moves into a popup.
        /// </summary>
        private void RibbonControlMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (_mbMtextEditing && !IsMouseInRibbon())
            {
                Util.EnableMTextEditorFocus(false, false);
            }
        }
        /// <summary>
        /// A click whose original source is a Border, that is not on a gallery item, moves keyboard
        /// focus onto the ribbon itself during text editing.
        /// </summary>
        private void RibbonControlMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_mbMtextEditing && _ribbonControl != null && e.OriginalSource is Border)
            {
                _ribbonControl.Focus();//鼠标左键在非gallery控件上点击时，手动把焦点切到ribbon上
            }
        }
        /// <summary>
        /// Tests the mouse against the ribbon's screen rectangle with strict comparisons; for a
        /// ribbon from (0,0) to (1000,120) on screen, a pointer at (500,60) is inside, while (0,60)
        /// on the edge counts as outside.
        /// </summary>
        internal bool IsMouseInRibbon()
        {
            if (_ribbonControl == null)
                return false;
            System.Windows.Point tl = _ribbonControl.PointToScreen(new System.Windows.Point(0, 0));
            System.Windows.Point br = _ribbonControl.PointToScreen(new System.Windows.Point(_ribbonControl.ActualWidth, _ribbonControl.ActualHeight));
            System.Drawing.Point p = System.Windows.Forms.Control.MousePosition;
            if (!(p.X > tl.X && p.Y > tl.Y && p.X < br.X && p.Y < br.Y))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Forwards the requested focus change to the text editor only while text editing is
        /// active; otherwise the request is dropped.
        /// </summary>
        internal void OnMTextEditorFocusChanged(object sender, RibbonMtextFocusNeedChangedEventArgs e)
        {
            if (_mbMtextEditing)
            {
                Util.EnableMTextEditorFocus(e.EnableFocus, e.ImmediatelyFocus);
            }
        }

        /// <summary>
        /// Returns the workspace of the given section whose name equals the current workspace's
        /// name, or the current workspace itself when none matches.
        /// </summary>
        private Workspace FindWorkspace(CustomizationSection custSection)
        {
            Workspace curWorkspace = GetCurrentWorkspace();

            foreach(var workspace in custSection.Workspaces)
            {
                if (curWorkspace.Name.Equals(workspace.Name))
                    return workspace;
            }

            return curWorkspace;
        }

        /// <summary>
        /// Linear search by full tab Id, which for saved tabs takes the form MenuGroup#TabId;
        /// returns null when absent.
        /// </summary>
        private RibbonTab FindTab(string name)
        {
            foreach (RibbonTab tab in this.RibbonControl.Tabs)
            {
                if (tab.Id.Equals(name))
                    return tab;
            }
            return null;
        }

        /// <summary>
        /// Matches panels by UID and returns null when the tab has no such panel.
        /// </summary>
        private RibbonPanel FindPanel(RibbonTab ribbonTab, string name)
        {
            foreach (RibbonPanel panel in ribbonTab.Panels)
            {
                if (panel.UID.Equals(name))
                    return panel;
            }
            return null;
        }

        /// <summary>
        /// Unknown strings, including null, fall to the default and give None.
        /// </summary>
        private RibbonAutoHideMode CorverToAutoHideModeValue(string value)
        {
            RibbonAutoHideMode autoHideMode = RibbonAutoHideMode.None;
            switch (value)
            {
                case "None":
                    autoHideMode = RibbonAutoHideMode.None;
                    break;
                case "HidePanelBar":
                    autoHideMode = RibbonAutoHideMode.HidePanelBar;
                    break;
                case "HidePanel":
                    autoHideMode = RibbonAutoHideMode.HidePanel;
                    break;
                case "CollapsePanels":
                    autoHideMode = RibbonAutoHideMode.CollapsePanels;
                    break;
                default:
                    break;
            }
            return autoHideMode;
        }

        /// <summary>
        /// Unknown strings give None; the inverse is CorverToLockModesString.
        /// </summary>
        private RibbonLockModes CorverToLockModesValue(string value)
        {
            RibbonLockModes lockMode = RibbonLockModes.None;
            switch (value)
            {
                case "None":
                    lockMode = RibbonLockModes.None;
                    break;
                case "LockDockedPanels":
                    lockMode = RibbonLockModes.LockDockedPanels;
                    break;
                case "LockFloatingPanels":
                    lockMode = RibbonLockModes.LockFloatingPanels;
                    break;
                case "LockTabs":
                    lockMode = RibbonLockModes.LockTabs;
                    break;
                case "LockAll":
                    lockMode = RibbonLockModes.LockAll;
                    break;
                default:
                    break;
            }
            return lockMode;
        }

        /// <summary>
        /// Reads each panel reference of a saved tab and applies its Show flag to the panel whose
        /// UID matches PanelId; every other attribute read here must exist, since each lookup is
        /// dereferenced directly.
        /// </summary>
        private void WSRibbonTabPanesSource_Load(MSXML2.IXMLDOMNode tabPaneRoot, RibbonTab tab)
        {
            //WSRibbonPanelSourceReference type=Collection
            for (int k = 0; k < tabPaneRoot.childNodes.length; k++)
            {
                // Only WSRibbonPanelSourceReference children are considered; the ModifiedRev child
                // written by the save side is skipped by name.
                if (tabPaneRoot.childNodes[k].nodeName.CompareTo("WSRibbonPanelSourceReference") == 0)
                {
                    string panelId = tabPaneRoot.childNodes[k].attributes.getNamedItem("PanelId").nodeValue;
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        if (panelId == panel.UID)
                        {
                            string orientation = tabPaneRoot.childNodes[k].attributes.getNamedItem("Orientation").nodeValue;

                            //当show为1时，代表gcad.cuix中tab对象为可显示属性；如果为0，则
                            bool show = XmlConvert.ToBoolean(tabPaneRoot.childNodes[k].attributes.getNamedItem("Show").nodeValue);
                            // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", which
                            // covers both the saved form and the cuix form.
                            panel.IsVisible = show;

                            int xval = XmlConvert.ToInt32(tabPaneRoot.childNodes[k].attributes.getNamedItem("xval").nodeValue);
                            int yval = XmlConvert.ToInt32(tabPaneRoot.childNodes[k].attributes.getNamedItem("yval").nodeValue);
                            int FloatingGroup = XmlConvert.ToInt32(tabPaneRoot.childNodes[k].attributes.getNamedItem("FloatingGroup").nodeValue);
                            int FloatingOrder = XmlConvert.ToInt32(tabPaneRoot.childNodes[k].attributes.getNamedItem("FloatingOrder").nodeValue);
                            string FloatingOrientation = tabPaneRoot.childNodes[k].attributes.getNamedItem("FloatingOrientation").nodeValue;
                            int PanelResizeOrder = XmlConvert.ToInt32(tabPaneRoot.childNodes[k].attributes.getNamedItem("PanelResizeOrder").nodeValue);

                            string uid = tabPaneRoot.childNodes[k].attributes.getNamedItem("UID").nodeValue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Restores tab visibility and active state for each saved tab reference found in the
        /// current ribbon, then its panels; references whose MenuGroup#TabId has no tab are
        /// skipped.
        /// </summary>
        private void WSRibbonTabSource_Load(MSXML2.IXMLDOMNode wsribbonRootSection)
        {
            //WSRibbonTabSourceReference type=Collection
            for (int j = 0; j < wsribbonRootSection.childNodes.length; j++)
            {
                if (wsribbonRootSection.childNodes[j].nodeName.CompareTo("WSRibbonTabSourceReference") == 0)
                {
                    string menuGroup = wsribbonRootSection.childNodes[j].attributes.getNamedItem("MenuGroup").nodeValue;
                    string tabId = wsribbonRootSection.childNodes[j].attributes.getNamedItem("TabId").nodeValue;
                    string ts = menuGroup + "#" + tabId;
                    // Lookup key is the saved MenuGroup and TabId joined with '#', the same split
                    // WSRibbonTabSource_Save applies.
                    RibbonTab tab = FindTab(ts);
                    if (tab == null)
                    {
                        continue;
                    }
                    //当show为1时，代表gcad.cuix中tab对象为可显示属性；如果为0，则
                    bool show = XmlConvert.ToBoolean(wsribbonRootSection.childNodes[j].attributes.getNamedItem("Show").nodeValue);
                    tab.IsVisible = show;

                    bool isActive = XmlConvert.ToBoolean(wsribbonRootSection.childNodes[j].attributes.getNamedItem("IsActive").nodeValue);
                    tab.IsActive = isActive;

                    // An active tab gets its content built right away, since panels are created
                    // lazily through RibbonConstructor.
                    if (tab.IsActive)
                    {
                        RibbonConstructor.Instance.CreateActiveTabContent(tab);
                    }


                    string uid = wsribbonRootSection.childNodes[j].attributes.getNamedItem("UID").nodeValue;

                    // A tab reference without a ModifiedRev child gives null here and the
                    // attribute reads below then throw.
                    MSXML2.IXMLDOMNode modifiedRevNode = wsribbonRootSection.childNodes[j].selectSingleNode("ModifiedRev");
                    {
                        string mjv = modifiedRevNode.attributes.getNamedItem("MajorVersion").nodeValue;
                        string mnv = modifiedRevNode.attributes.getNamedItem("MinorVersion").nodeValue;
                        string usv = modifiedRevNode.attributes.getNamedItem("UserVersion").nodeValue;
                    }

                    WSRibbonTabPanesSource_Load(wsribbonRootSection.childNodes[j], tab);
                }
            }
        }
        /// <summary>
        /// 根据从cuix中读取到gws中的数据，进行ribbon的操作
        /// </summary>
        private void RibbonPaletteSet_LoadOwn()
        {
            //获取存储ribbon信息的gws文件名
            string gws = RibbonInterface.Instance.GetGWSPathConfig();

            // Restores ribbon state from the gws file named in configuration; nothing happens
            // without a file name, when loading fails, when there is no Ribbon node, or when the
            // saved workspace differs from WSCURRENT.
            if (!string.IsNullOrEmpty(gws))
            {
                MSXML2.DOMDocument60 doc = new MSXML2.DOMDocument60();

                try
                {
                    if (doc.load(gws))
                    {
                        MSXML2.IXMLDOMNode RibbonNode = doc.selectSingleNode("/Profile/StorageRoot/Ribbon");
                        if (RibbonNode != null)
                        {
                            string workspace = RibbonNode.attributes.getNamedItem("Workspace").nodeValue;
                            string curWorkspace = dalvivoCore.GetSystemVariable("WSCURRENT") as string;
                            // State saved for another workspace is ignored, because tab Ids and
                            // visibility differ between workspaces.
                            if (curWorkspace.CompareTo(workspace) != 0)
                            {
                                return;
                            }
                            MSXML2.IXMLDOMNode wsribbonRootSection = RibbonNode.selectSingleNode("WSRibbonRoot");
                            if (wsribbonRootSection != null)
                            {
                                //AutoHideMode 为 Collection
                                string autoHideMode = "None";
                                // The saved AutoHideMode is the only root-level setting applied to
                                // the ribbon; the lock and title settings are read but not
                                // assigned.
                                autoHideMode = wsribbonRootSection.attributes.getNamedItem("AutoHideMode").nodeValue;
                                this.RibbonControl.AutoHideMode = CorverToAutoHideModeValue(autoHideMode);

                                //LockMode为 Collection
                                string lockMode = "None";
                                lockMode = wsribbonRootSection.attributes.getNamedItem("LockMode").nodeValue;

                                //ShowPanelTitleInHorizontalOrientation 为Boolean
                                string showPanelTitleInHorizontalOrientation = "true";
                                showPanelTitleInHorizontalOrientation = wsribbonRootSection.attributes.getNamedItem("ShowPanelTitleInHorizontalOrientation").nodeValue;

                                //ShowPanelTitleInVerticalOrientation 为Boolean
                                string showPanelTitleInVerticalOrientation = "true";
                                showPanelTitleInVerticalOrientation = wsribbonRootSection.attributes.getNamedItem("ShowPanelTitleInVerticalOrientation").nodeValue;

                                // Tab and panel state is applied after the auto-hide mode so the
                                // tabs already exist in the ribbon.
                                WSRibbonTabSource_Load(wsribbonRootSection);
                            }
                        }
                    }
                }
                catch (System.Xml.Schema.XmlSchemaException)
                {

                }
            }
        }

        /// <summary>
        /// Handles the palette's Load event: restores state from the gws file, makes sure a visible
        /// tab is active, forces a full layout pass, then resizes the palette to the ribbon's new
        /// height.
        /// </summary>
        private void RibbonPaletteSet_Load(object sender, PalettePersistEventArgs e)
        {
            RibbonPaletteSet_LoadOwn();

            ActiveCurRibbonTab();
            _ribbonControl.InvalidateArrange();
            _ribbonControl.InvalidateMeasure();
            _ribbonControl.UpdateLayout();

            // ResizeControl needs the updated ActualHeight from the layout pass just above.
            ResizeControl();
        }

        /// <summary>
        /// 获取上次保持的gws文件中IsActive为true的值
        /// </summary>
        /// <returns></returns>
        private string GetActiveTabFromGws()
        {
            // Returns the MenuGroup#TabId of the first saved tab with IsActive true, or an empty
            // string when the file is missing, belongs to another workspace or marks no tab
            // active.
            string activeTabID = "";

            //获取存储ribbon信息的gws文件名
            string gws = RibbonInterface.Instance.GetGWSPathConfig();
            if (!string.IsNullOrEmpty(gws))
            {
                MSXML2.DOMDocument60 doc = new MSXML2.DOMDocument60();
                try
                {
                    // Parsing failures of kinds other than XmlSchemaException are not caught here
                    // and propagate to the caller.
                    if (doc.load(gws))
                    {
                        MSXML2.IXMLDOMNode RibbonNode = doc.selectSingleNode("/Profile/StorageRoot/Ribbon");
                        if (RibbonNode != null)
                        {

                            string workspace = RibbonNode.attributes.getNamedItem("Workspace").nodeValue;
                            string curWorkspace = dalvivoCore.GetSystemVariable("WSCURRENT") as string;
                            if (curWorkspace.CompareTo(workspace) != 0)
                            {
                                return activeTabID;
                            }

                            MSXML2.IXMLDOMNode wsribbonRootSection = RibbonNode.selectSingleNode("WSRibbonRoot");
                            if (wsribbonRootSection != null)
                            {
                                //WSRibbonTabSourceReference type=Collection
                                for (int j = 0; j < wsribbonRootSection.childNodes.length; j++)
                                {
                                    if (wsribbonRootSection.childNodes[j].nodeName.CompareTo("WSRibbonTabSourceReference") == 0)
                                    {
                                        bool isActive = XmlConvert.ToBoolean(wsribbonRootSection.childNodes[j].attributes.getNamedItem("IsActive").nodeValue);
                                        if (isActive == true)
                                        {
                                            string menuGroup = wsribbonRootSection.childNodes[j].attributes.getNamedItem("MenuGroup").nodeValue;
                                            string tabId = wsribbonRootSection.childNodes[j].attributes.getNamedItem("TabId").nodeValue;
                                            // Built in the same MenuGroup#TabId form as FindTab
                                            // expects; CreateRibbonTab compares it with the Ids of
                                            // the newly built tabs.
                                            activeTabID = menuGroup + "#" + tabId;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Xml.Schema.XmlSchemaException)
                {

                }
            }

            return activeTabID;
        }

        /// <summary>
        /// Inverse of CorverToAutoHideModeValue; an unlisted mode gives an empty string, which
        /// reads back as None.
        /// </summary>
        private string CorverToAutoHideModeString(RibbonAutoHideMode mode)
        {
            string autoHideMode = "";
            switch (mode)
            {
                case RibbonAutoHideMode.None:
                    autoHideMode = "None";
                    break;
                case RibbonAutoHideMode.HidePanelBar:
                    autoHideMode = "HidePanelBar";
                    break;
                case RibbonAutoHideMode.HidePanel:
                    autoHideMode = "HidePanel";
                    break;
                case RibbonAutoHideMode.CollapsePanels:
                    autoHideMode = "CollapsePanels";
                    break;
                default:
                    break;
            }
            return autoHideMode;
        }
        private string CorverToLockModesString(RibbonLockModes mode)
        {
            string lockMode = "";
            switch (mode)
            {
                case RibbonLockModes.None:
                    lockMode = "None";
                    break;
                case RibbonLockModes.LockDockedPanels:
                    lockMode = "LockDockedPanels";
                    break;
                case RibbonLockModes.LockFloatingPanels:
                    lockMode = "LockFloatingPanels";
                    break;
                case RibbonLockModes.LockTabs:
                    lockMode = "LockTabs";
                    break;
                case RibbonLockModes.LockAll:
                    lockMode = "LockAll";
                    break;
                default:
                    break;
            }
            return lockMode;
        }

        /// <summary>
        /// Any value other than Vertical is written as Horizontal.
        /// </summary>
        private string CorverToFloatingOrientationString(Orientation orientation)
        {
            string orient = "Horizontal";
            switch (orientation)
            {
                case Orientation.Horizontal:
                    orient = "Horizontal";
                    break;
                case Orientation.Vertical:
                    orient = "Vertical";
                    break;
                default:
                    break;
            }
            return orient;
        }

        /// <summary>
        /// Writes a ModifiedRev child with empty versions for the tab, then one panel reference per
        /// panel holding its UID as PanelId, its visibility and floating orientation; position,
        /// floating group and order are always written as zero and resize order as 100.
        /// </summary>
        private void WSRibbonTabPanesSource_Save(IConfigurationSection tabPaneRoot, RibbonTab tab)
        {
            string emptyStr = "";
            IConfigurationSection modifiedRevSubSection = tabPaneRoot.CreateSubsection("ModifiedRev");
            if (modifiedRevSubSection != null)
            {
                modifiedRevSubSection.WriteProperty("MajorVersion", emptyStr);
                modifiedRevSubSection.WriteProperty("MinorVersion", emptyStr);
                modifiedRevSubSection.WriteProperty("UserVersion", emptyStr);
            }
            //WSRibbonPanelSourceReference type=Collection
            foreach (RibbonPanel panel in tab.Panels)
            {
                // Each panel gets its own reference subsection; the load side matches them back by
                // PanelId against panel UIDs.
                IConfigurationSection wsRibbonPanelSourceReferenceSubSection = tabPaneRoot.CreateSubsection("WSRibbonPanelSourceReference");
                if (wsRibbonPanelSourceReferenceSubSection != null)
                {
                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("PanelId", panel.UID);
                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("Orientation", "Docked");

                    //当show为1时，代表gcad.cuix中tab对象为可显示属性；如果为0，则
                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("Show", XmlConvert.ToString(panel.IsVisible));

                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("xval", "0");
                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("yval", "0");
                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("FloatingGroup", "0");
                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("FloatingOrder", "0");

                    string floatingOrientation = CorverToFloatingOrientationString(panel.FloatingOrientation);
                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("FloatingOrientation", floatingOrientation);

                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("PanelResizeOrder", 100);

                    wsRibbonPanelSourceReferenceSubSection.WriteProperty("UID", "");
                    // Reuses the variable for the panel's own ModifiedRev child, so the tab-level
                    // one is no longer reachable here.
                    modifiedRevSubSection = wsRibbonPanelSourceReferenceSubSection.CreateSubsection("ModifiedRev");
                    if (modifiedRevSubSection != null)
                    {
                        modifiedRevSubSection.WriteProperty("MajorVersion", emptyStr);
                        modifiedRevSubSection.WriteProperty("MinorVersion", emptyStr);
                        modifiedRevSubSection.WriteProperty("UserVersion", emptyStr);
                    }
                }
            }
        }
        /// <summary>
        /// Writes one tab reference per ribbon tab, splitting the tab Id at '#': an Id "G#ID_X"
        /// writes MenuGroup "G" and TabId "ID_X", while an Id without '#' writes the whole Id as
        /// MenuGroup and a single space as TabId.
        /// </summary>
        private void WSRibbonTabSource_Save(IConfigurationSection wsribbonRootSection)
        {
            //WSRibbonTabSourceReference type=Collection
            foreach (RibbonTab tab in this.RibbonControl.Tabs)
            {
                IConfigurationSection wsRibbonTabSourceReferenceSubSection = wsribbonRootSection.CreateSubsection("WSRibbonTabSourceReference");
                if (wsRibbonTabSourceReferenceSubSection != null)
                {
                    string[] menu = tab.Id.Split('#');
                    string MenuGroupName = menu[0];
                    string TabID = " ";
                    if (menu.Length > 1)
                    {
                        TabID = menu[1];
                    }

                    wsRibbonTabSourceReferenceSubSection.WriteProperty("MenuGroup", MenuGroupName != null ? MenuGroupName : "DALVIVO");
                    wsRibbonTabSourceReferenceSubSection.WriteProperty("TabId", TabID != null ? TabID : " ");

                    //当show为1时，代表gcad.cuix中tab对象为可显示属性；如果为0，则
                    wsRibbonTabSourceReferenceSubSection.WriteProperty("Show", XmlConvert.ToString(tab.IsVisible));

                    // The saved IsActive flag is what GetActiveTabFromGws and
                    // WSRibbonTabSource_Load later use to pick the active tab.
                    wsRibbonTabSourceReferenceSubSection.WriteProperty("IsActive", XmlConvert.ToString(tab.IsActive));

                    wsRibbonTabSourceReferenceSubSection.WriteProperty("UID", "");

                    WSRibbonTabPanesSource_Save(wsRibbonTabSourceReferenceSubSection, tab);
                }
            }
        }
        /// <summary>
        /// 保存应该保存数据到gws文件
        /// </summary>
        private void RibbonPaletteSet_Save(object sender, PalettePersistEventArgs e)
        {
            // Handles the palette's Save event by writing the ribbon layout beneath the
            // StorageRoot subsection; if that subsection or any created child is null, the rest of
            // the write is skipped.
            IConfigurationSection storageRootSection = e.ConfigurationSection.OpenSubsection("StorageRoot");
            if (storageRootSection != null)
            {
                IConfigurationSection ribbonSection = storageRootSection.CreateSubsection("Ribbon");
                if (ribbonSection != null)
                {
                    //设置工作空间级别
                    string curWorkspace = dalvivoCore.GetSystemVariable("WSCURRENT") as string;
                    // Records the workspace so the load side can reject state that belongs to
                    // another workspace.
                    ribbonSection.WriteProperty("Workspace", curWorkspace);

                    IConfigurationSection wsribbonRootSection = ribbonSection.CreateSubsection("WSRibbonRoot");
                    if (wsribbonRootSection != null)
                    {
                        //AutoHideMode 为 Collection
                        string autoHideMode = "None";
                        autoHideMode = CorverToAutoHideModeString(this.RibbonControl.AutoHideMode);
                        wsribbonRootSection.WriteProperty("AutoHideMode", autoHideMode);

                        //LockMode为 Collection
                        string lockMode = "None";
                        // LockMode is always saved as None regardless of the ribbon's state.
                        lockMode = CorverToLockModesString(RibbonLockModes.None);
                        wsribbonRootSection.WriteProperty("LockMode", lockMode);

                        //ShowPanelTitleInHorizontalOrientationSave 为Boolean
                        wsribbonRootSection.WriteProperty("ShowPanelTitleInHorizontalOrientation", "true");

                        //ShowPanelTitleInVerticalOrientationSave 为Boolean
                        wsribbonRootSection.WriteProperty("ShowPanelTitleInVerticalOrientation", "true");

                        // Tabs are written last so they appear under the root after its
                        // attributes.
                        WSRibbonTabSource_Save(wsribbonRootSection);
                    }
                }
            }
        }

        internal void InitSysVar()
        {
            // Both settings are on only when the variable's string form is exactly "1".
            ComponentManager.ToolTipSettings.IsEnabled = "1" == dalvivoCore.GetSystemVariable("TOOLTIPS").ToString();
            ComponentManager.IsMenuBarOpen = "1" == dalvivoCore.GetSystemVariable("MENUBAR").ToString();
        }

        /// <summary>
        /// When the document count is 1 and clean-screen mode is off, the ribbon is made visible
        /// again if the current workspace shows it, undoing the collapse done when the last
        /// document closed.
        /// </summary>
        private void OnDocumentCreateStarted(object sender, DocumentCollectionEventArgs e)
        {
            int count = dalvivoCore.DocumentManager.Count;
            int cleanScreenState = (short)dalvivoCore.GetSystemVariable("CLEANSCREENSTATE");
            if (count == 1 && cleanScreenState == 0)
            {
                if (IsCurWorkSpaceShowRibbon(GetCurrentWorkspace()))
                {
                    RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Visible;
                }
            }
        }

        /// <summary>
        /// Any exception while reading the visibility mode is treated as hidden.
        /// </summary>
        internal bool IsRealShowRibbon()
        {
            bool tmpShow = false;
            try
            {
                tmpShow = RibbonControl.RibbonVisibilityMode == RibbonVisibilityMode.Visible;
            }
            catch
            {
                tmpShow = false;
            }
            return tmpShow;
        }

        /// <summary>
        /// Switching documents refreshes contextual tabs with the SystemVar reason, since the new
        /// document may be in another editing state.
        /// </summary>
        private void OnDocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            RibbonConstructor.Instance.UpdateContextualPanel(TriggerReason.SystemVar, "");
        }
        /// <summary>
        /// Resizes only for the first document and only if the ribbon is already visible; the
        /// Chinese note explains why document index cannot be used here.
        /// </summary>
        private void OnDocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            // 右键隐藏菜单栏点击开始中心弹出的文档都是第一个文档时才显示
            // 收藏夹创建的文档都会在首次显示功能区，所以不能用index==0判断
            if (dalvivoCore.DocumentManager.Count == 1
                    && RibbonControl.RibbonVisibilityMode == RibbonVisibilityMode.Visible)
            {
                this.ResizeControl();
            }
        }
        /// <summary>
        /// Closing the last document collapses the ribbon and forces the palette height to zero so
        /// it no longer reserves space.
        /// </summary>
        private void OnDocumentDestroyed(object sender, DocumentDestroyedEventArgs e)
        {
            if (dalvivoCore.DocumentManager.Count == 0)
            {
                if (IsCurWorkSpaceShowRibbon(GetCurrentWorkspace()))
                {
                    RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Collapsed;
                    // 解决连续关闭文档时偶发不能实时刷新菜单的问题
                    Size sz = DeviceIndependentSize;
                    sz.Height = 0;
                    DeviceIndependentSize = sz;
                }
            }
        }


        /// <summary>
        /// Reports auto-hide changes to the native customization data: None sends "AutoHideMode 0"
        /// and any other mode sends "AutoHideMode 3".
        /// </summary>
        private void RibbonControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("AutoHideMode"))
            {
                string tmp = "AutoHideMode ";
                if (RibbonControl.AutoHideMode == RibbonAutoHideMode.None)
                {
                    tmp += "0";
                }
                else
                {
                    tmp += "3";
                }
                RibbonInterface.Instance.UpdataCPPCuiData(tmp);
            }
        }

        /// <summary>
        /// Only acts while floating: the ribbon docks its layout to the left, or to the right once
        /// the host's X passes half the working-area width; with a 1920 pixel wide working area, X
        /// 1200 gives Right and X 800 gives Left.
        /// </summary>
        private void OnRibbonPaletteSetHostMoved(object sender, PaletteSetMoveEventArgs e)
        {
            if (Dock != DockSides.None)
                return;

            RibbonControl.Dock = RibbonDock.Left;
            if (e.X > System.Windows.Forms.SystemInformation.WorkingArea.Width / 2)
            {
                RibbonControl.Dock = RibbonDock.Right;
            }
        }
        /// <summary>
        /// Re-enables the ribbon when the application leaves a modal state; paired with
        /// OnApplicationEnterModal.
        /// </summary>
        private void OnApplicationLeaveModal(object sender, EventArgs e)
        {
            if (RibbonControl != null && !RibbonControl.IsEnabled)
                RibbonControl.IsEnabled = true;
        }
        private void OnApplicationEnterModal(object sender, EventArgs e)
        {
            if (RibbonControl != null && RibbonControl.IsEnabled)
                RibbonControl.IsEnabled = false;
        }

        /// <summary>
        /// Reacts to a customization load or unload: when the event's file name and unload flag can
        /// be read, the ribbon data is updated with delay, and if the ribbon is enabled and menus
        /// are not disabled the deferred rebuild is done at once instead of on idle.
        /// </summary>
        private void OnLoadRibbonRibbonPaletteSet(object sender, CuiLoadEventArgs e)
        {
            string cuiFile = "";
            bool isUnLoadCui = false;
            bool refresh = false;
            if (InternalUtils.GetCuiLoadEventArgsPrivateField(e, ref cuiFile, ref isUnLoadCui))
            {
                UpdataRibbonData(cuiFile, isUnLoadCui);
                refresh = true;
            }

            if (this.RibbonControl != null)
            {
                // The tab height cap is reset on every load event, even when no data changed.
                _ribbonControl.MaxRibbonTabHeight = 100;
                bool isDisable = false;
                isDisable = RibbonInterface.Instance.IsDisableMenu();
                if (refresh && _ribbonControl.IsEnabled && !isDisable)
                {
                    // Clearing the flag first stops OnApplicationIdle from rebuilding the ribbon a
                    // second time.
                    _updateRibbonOnIdle = false;

                    UpdateRibbonIdle();
                    // After a delayed unload hid the tabs, the layout is updated and the palette
                    // resized to the emptied ribbon.
                    if (_visible == false)
                    {
                        _ribbonControl.UpdateLayout();
                        this.ResizeControl();
                    }
                }
            }
        }
        /// <summary>
        /// Raises Destroy first, then detaches the palette, application, document, selection and
        /// modal handlers and stops system-variable binding; the Save, Load and host-moved handlers
        /// stay attached.
        /// </summary>
        private void OnRibbonPaletteSetDestroy(object sender, EventArgs e)
        {
            if (Destroy != null)
                Destroy(this, new EventArgs());
            this.SizeChanged -= new PaletteSetSizeEventHandler(OnRibbonPaletteSetSizeChanged);
            this.StateChanged -= new PaletteSetStateEventHandler(OnRibbonPaletteSetStateChanged);
            this.PaletteSetMoved -= new PaletteSetMoveEventHandler(OnRibbonPaletteSetMoved);
            this.DockStateChanged -= new EventHandler(OnDockStateChangedRibbonPaletteSet);
            this.PaletteSetDestroy -= new PaletteSetDestroyEventHandler(OnRibbonPaletteSetDestroy);
            CuiEventManager.Instance().LoadRibbon -= new LoadRibbonEventHandler(OnLoadRibbonRibbonPaletteSet);
            dalvivoCore.SystemVariableChanged -= new SystemVariableChangedEventHandler(OnAppSystemVariableChanged);
            dalvivoCore.Idle -= new EventHandler(OnApplicationIdle);
            dalvivoCore.DocumentManager.DocumentCreateStarted -= new DocumentCollectionEventHandler(OnDocumentCreateStarted);
            dalvivoCore.DocumentManager.DocumentDestroyed -= new DocumentDestroyedEventHandler(OnDocumentDestroyed);
            dalvivoCore.DocumentManager.DocumentCreated -= new DocumentCollectionEventHandler(OnDocumentCreated);
            dalvivoCore.DocumentManager.DocumentActivated -= new DocumentCollectionEventHandler(OnDocumentActivated);
            dalvivoApp.UIBindings.Collections.Selection.CollectionChanged -= new NotifyCollectionChangedEventHandler(Selection_CollectionChanged);
            dalvivoCore.EnterModal -= new EventHandler(OnApplicationEnterModal);
            dalvivoCore.LeaveModal -= new EventHandler(OnApplicationLeaveModal);
            _SysvarBindingMgr.UnInitialize();
        }

        /// <summary>
        /// Only these five editor-state variables are listed; other variables still reach
        /// RibbonConstructor through UpdateContextualPanelBySysVar.
        /// </summary>
        private bool IsUpdateContextPanel(string sysVarName)
        {
            if (sysVarName == "TEXTEDITOR" || sysVarName == "BLOCKEDITOR" ||
                sysVarName == "ARRAYEDITSTATE" || sysVarName == "REFEDITNAME"
                || sysVarName == "HATCHCREATION")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Entering text editing disables panels on every tab that is not a text-editing tab and
        /// records those tabs; leaving re-enables only the recorded tabs, so tabs that were already
        /// disabled stay disabled.
        /// </summary>
        private void UpdatePanelStateWithMTextEditing(bool isEditing)
        {
            var tabs = RibbonControl.Tabs;
            if (tabs == null)
                return;
            if (isEditing)
            {
                foreach (var tab in tabs)
                {
                    // Tabs already disabled are skipped, so a second entering call adds nothing to
                    // the list.
                    if (tab.IsPanelEnabled && !RibbonConstructor.IsMTextTab(tab))
                    {
                        tab.IsPanelEnabled = false;
                        mDisableTabList.Add(tab);
                    }
                }
            }
            else
            {
                //macroviewer模式下做mtext编辑会切换系统变量，根据变量设置tab会失效
                foreach(var tab in mDisableTabList)
                {
                    tab.IsPanelEnabled = true;
                }
                // Cleared after re-enabling so a later leave does not touch the same tabs again.
                mDisableTabList.Clear();
            }
        }

        /// <summary>
        /// Compares the panel-disable mask from the command layer with the last one seen and
        /// updates only the tabs whose bit flipped; for example if the old mask is 0 and the new
        /// one has only the Image bit, just the Image tab's panels are disabled and the other
        /// entries are untouched.
        /// </summary>
        private void UpdateContextPanelDisableState()
        {
            int currentPanelDisableState = RibbonInterface.Instance.GetPanelDisableFromCmd();
            if(_contextPanelDisableState != currentPanelDisableState)
            {
                //根据设置更新需要变化的面板
                foreach(var entry in _panelDisableEntries)
                {
                    //取出类型判断是否有变化
                    int panelType = (int)entry.panelType;
                    // Each ContextPanelType value is used as a bit mask, so only the bit of this
                    // entry is compared between old and new state.
                    if ((currentPanelDisableState & panelType) != (_contextPanelDisableState & panelType))
                    {
                        //取出状态决定是启用还是禁用面板
                        bool panelDisableState = (currentPanelDisableState & panelType) != 0;
                        UpdateContextPanelDisableState(entry.tabId, panelDisableState);
                    }
                }
                // Stored after the loop so an unchanged mask on the next idle pass skips all work.
                _contextPanelDisableState = currentPanelDisableState;
            }
        }
        /// <summary>
        /// Enables or disables the panels of the first tab that RibbonConstructor matches to tabId;
        /// a missing ribbon or tab does nothing.
        /// </summary>
        private void UpdateContextPanelDisableState(string tabId, bool disable)
        {
            var tabs = RibbonControl?.Tabs;
            if (tabs == null)
                return;
            foreach(var tab in tabs)
            {
                if (RibbonConstructor.IsTabById(tab, tabId))
                {
                    tab.IsPanelEnabled = !disable;
                    break;
                }
            }
        }

        /// <summary>
        /// Passes the variable to RibbonConstructor for contextual tabs, and for TEXTEDITOR also
        /// switches panel availability and the static text-editing flag.
        /// </summary>
        private void UpdateContextualPanelBySysVar(string sysVarName)
        {
            if (String.IsNullOrEmpty(sysVarName))
            {
                return;
            }

            RibbonConstructor.Instance.UpdateContextualPanel(TriggerReason.SystemVar, sysVarName);

            if (sysVarName == "TEXTEDITOR")
            {
                // TEXTEDITOR is read as a short; value 1 means editing, any other value means not
                // editing.
                bool isMTextEditing = ((short)dalvivoApp.UIBindings.SystemVariables[sysVarName].Value == 1);
                UpdatePanelStateWithMTextEditing(isMTextEditing);
                // The flag is set after the panel update, so the update itself runs with the
                // previous value.
                _mbMtextEditing = isMTextEditing;
            }
        }

        /// <summary>
        /// Ignores notifications with no actual change and runs nothing before the ribbon and a
        /// main customization file exist.
        /// </summary>
        private void OnAppSystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            if (e.Changed == false)
                return;
            if (this.RibbonControl == null || this.MainCui == null)
            {
                return;
            }

            UpdateContextualPanelBySysVar(e.Name);
            switch (e.Name)
            {
                case "WSCURRENT":
                    // JustWorkSpace may unload and reload the main customization file first, in
                    // which case the workspace is reapplied even if its name did not change.
                    bool reloaded = JustWorkSpace();
                    Workspace curWSTmp = GetCurrentWorkspace();
                    if (curWSTmp?.Name == _curWorkSpaceName && !reloaded)
                    {
                        break;
                    }

                    // Clearing the active tab makes ApplyWorkspace start from no remembered tab
                    // Id, so the new workspace's tabs decide which becomes active.
                    RibbonControl.ActiveTab = null;
                    // The new workspace's saved auto-hide mode is staged here and assigned to the
                    // ribbon inside ApplyWorkspace.
                    _prevAutoHideMode = RibbonUtil.ConvertRibbonAutoHideMode(curWSTmp.WorkspaceRibbonRoot.AutoHideMode);
                    ApplyWorkspace();
                    //转换ribbon时，更新编辑上下文标签
                    UpdateContextualPanelBySysVar("REFEDITNAME");

                    ActiveCurRibbonTab();
                    ComponentManager.IsMenuBarOpen = "1" == dalvivoCore.GetSystemVariable("MENUBAR").ToString();
                    break;
                case "COLORTHEME":
                    break;
                case "TOOLTIPS":
                    ComponentManager.ToolTipSettings.IsEnabled = "1" == dalvivoCore.GetSystemVariable("TOOLTIPS").ToString();
                    break;
                case "MENUBAR":
                    ComponentManager.IsMenuBarOpen = "1" == dalvivoCore.GetSystemVariable("MENUBAR").ToString();
                    break;
                case "CLEANSCREENSTATE":

                    // Clean-screen mode affects the ribbon only when the workspace shows it and a
                    // document is open: 1 removes the ribbon, any other value restores it.
                    if (IsCurWorkSpaceShowRibbon(GetCurrentWorkspace()) && dalvivoCore.DocumentManager.Count > 0)
                    {
                        if (1 == (short)dalvivoCore.GetSystemVariable("CLEANSCREENSTATE"))
                        {
                            RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Removed;
                        }
                        else
                        {
                            RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Visible;
                        }
                    }

                    break;
                default:
                    break;
            }
        }



        private void OnRibbonPaletteSetMoved(object sender, PaletteSetMoveEventArgs e)
        {
            if (Moved != null)
                Moved(this, EventArgs.Empty);

        }

        /// <summary>
        /// Maps palette show and hide to the ribbon and its extension area, then raises
        /// VisibleChanged and DockStateChanged; the latter is also handled by this class and
        /// recomputes the minimum size.
        /// </summary>
        private void OnRibbonPaletteSetStateChanged(object sender, PaletteSetStateEventArgs e)
        {
            if (RibbonControl == null)
                return;

            if (e.NewState == StateEventIndex.Show)
            {
                RibbonControl.Visibility = Visibility.Visible;
                RibbonControl.Extension.Visibility = Visibility.Visible;
            }
            else if (e.NewState == StateEventIndex.Hide)
            {
                RibbonControl.Visibility = Visibility.Hidden;
                RibbonControl.Extension.Visibility = Visibility.Hidden;
            }

            if (VisibleChanged != null)
                VisibleChanged(this, new EventArgs());
            if (DockStateChanged != null)
                DockStateChanged(this, new EventArgs());
        }
        /// <summary>
        /// Idle pass that performs deferred work in a fixed order: docked height after an auto-hide
        /// change, a pending reload and rebuild, a pending resize, then hit-test state and
        /// contextual panel disabling.
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            if (RibbonControl != null &&
                RibbonControl.AutoHideMode != _prevAutoHideMode)
            {
                UpdateRibbonDockedHeight();
            }
            if (_updateRibbonOnIdle)
            {
                _updateRibbonOnIdle = false;
                // A pending partial unload reloads the main customization file before the rebuild
                // so its tabs come back without the removed group.
                if (_unLoadCuiIfReloadOnIdle && MainCui != null && !String.IsNullOrEmpty(MainCui.CUIFileName))
                    MenuLoad(MainCui.CUIFileName);
                _unLoadCuiIfReloadOnIdle = false;

                UpdateRibbonIdle();

            }
            if (_bResizeOnIdle)
            {
                ResizeControl();
                _bResizeOnIdle = false;
            }

            bool isDisable = false;
            isDisable = RibbonInterface.Instance.IsDisableMenu();
            bool canUseAppMenu = ComponentManager.AppMenu != null;
            bool canUseSkin = ComponentManager.ThemeButton != null;
            // Writes IsHitTestVisible only when it currently equals isDisable, that is when it
            // differs from the wanted value !isDisable, so unchanged state causes no property
            // writes.
            if (canUseAppMenu && ComponentManager.AppMenu.IsHitTestVisible == isDisable)
            {
                ComponentManager.AppMenu.IsHitTestVisible = !isDisable;
            }
            if (canUseSkin && ComponentManager.ThemeButton.IsHitTestVisible == isDisable)
            {
                ComponentManager.ThemeButton.IsHitTestVisible = !isDisable;
            }
            //调用菜单文字编辑时会启用lock函数，stop执行后enable，因此ribbon控件应该保持同时禁用状态以免出现闪烁漏选的问题
            if (RibbonControl.IsHitTestVisible == isDisable && !(_mbMtextEditing && isDisable))
            {
                // While text editing locks the menus, the ribbon is left disabled instead of being
                // re-enabled here, as the Chinese note above explains.
                RibbonControl.IsHitTestVisible = !isDisable;
            }

            UpdateContextPanelDisableState();
        }


        /// <summary>
        /// Called on window paint; the static flag makes only the first paint post the size
        /// message.
        /// </summary>
        internal void WndPaint()
        {
            if (_refreshRibbonControlSize && _ribbonControl != null)
            {
                _refreshRibbonControlSize = false;

                PostRibbonControlSizeChangedMessage();
            }
        }

        /// <summary>
        /// Follows the palette size: a ribbon docked top or bottom takes the palette width, a
        /// floating or side-docked ribbon takes its height, and a top or bottom ribbon uses the
        /// configured docked height; HostSizeChanged reports the palette size.
        /// </summary>
        private void OnRibbonPaletteSetSizeChanged(object sender, PaletteSetSizeEventArgs e)
        {
            if (_ribbonControl != null)
            {
                Size rsz = this.PaletteSize;
                if (DockState == RibbonDock.Top ||
                    DockState == RibbonDock.Bottom)
                {
                    _ribbonControl.Width = rsz.Width;
                    _ribbonControl.UpdateLayout();
                }
                if (Dock == DockSides.None || DockEnabled == DockSides.Left ||
                    DockEnabled == DockSides.Right)
                {
                    _ribbonControl.Height = rsz.Height;
                }
                else
                {
                    UpdateRibbonDockedHeight();
                }
                if (HostSizeChanged != null)
                    HostSizeChanged(this, new RibbonHostWindowSizeEventArgs(rsz));
            }
        }

        /// <summary>
        /// Applies RIBBONDOCKEDHEIGHT: a positive value becomes the panel minimum height while the
        /// ribbon height stays automatic; zero, a negative value or any auto-hide mode gives
        /// automatic sizing for both. For example 120 with no auto-hide sets PanelControlMinHeight
        /// to 120 and Height to NaN.
        /// </summary>
        private void UpdateRibbonDockedHeight()
        {
            short h = (short)dalvivoApp.UIBindings.SystemVariables["RIBBONDOCKEDHEIGHT"].Value;
            if (RibbonControl != null)
            {
                double height = (h > 0) ? (double)h : double.NaN;

                if (RibbonControl.AutoHideMode != RibbonAutoHideMode.None)
                {
                    height = double.NaN;
                }

                if (Double.IsNaN(height))
                {
                    RibbonControl.PanelControlMinHeight = height;
                    RibbonControl.Height = height;
                }
                else
                {
                    RibbonControl.Height = double.NaN;
                    RibbonControl.PanelControlMinHeight = height;
                }
                // Records the mode just handled so OnApplicationIdle does not repeat this until
                // the mode changes again.
                _prevAutoHideMode = RibbonControl.AutoHideMode;
            }
        }


        /// <summary>
        /// Resolves the path through RibbonInterface and parses it; an empty resolved path yields
        /// null.
        /// </summary>
        private CustomizationSection loadCuiFile(string cuiPath)
        {
            cuiPath = RibbonInterface.Instance.ReadCustFile(cuiPath);
            if (string.IsNullOrEmpty(cuiPath))
                return null;

            CustomizationSection cui = new CustomizationSection(cuiPath);
            if (cui == null)
                return null;
            return cui;
        }

        /// <summary>
        /// 获取需要加载的cui文件名
        /// </summary>
        /// <param name="defaultCuiFile"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        string GetNeedLoadCuiFile(string defaultCuiFile, bool flag)
        {
            // With flag false, returns the main customization file's name when menu groups are
            // loaded and the given file when none are; with flag true, always the given file. For
            // example after a partial file loads, the main file is returned so the whole set is
            // reloaded.
            if (!flag && RibbonConstructor.Instance.RibbonMenuGroup.Count == 0)
            {
                flag = true;
            }
            if (!flag && this.MainCui != null)//防止因为异常情况导致进入本函数后，mainCui为null的情况，判断一次是必须的
            {
                defaultCuiFile = this.MainCui.CUIFileName;
            }
            return defaultCuiFile;
        }
        /// <summary>
        /// Loads a customization file and its partial files into the menu-group table and the quick
        /// access toolbar service; fails while the main window is missing or the name is null. With
        /// bDelay the ribbon rebuild is left to the next idle pass.
        /// </summary>
        private bool MenuLoad(string cuiFileName, bool bDelay = false)
        {
            if (dalvivoCore.MainWindow == null || cuiFileName == null)//needed to allow loading prior to initialize
            {
                return false;
            }

            // InitMenuGroup replaces every loaded group, so this is a full reload rather than an
            // addition.
            if (!InitMenuGroup(cuiFileName))
            {
                return false;
            }

            QuickAccessToolbarService.InitializeWorkspaceQatData(cuiFileName);
            if (this.CustomizationArray.Count > 0)
            {
                // MainCui is index 0, which InitMenuGroup fills with the file just loaded.
                RibbonConstructor.Instance.MainCuiGroupName = this.MainCui.MenuGroupName;
            }
            if (bDelay && !_updateRibbonOnIdle)
                _updateRibbonOnIdle = true;

            return true;
        }
        /// <summary>
        /// Removes tabs from the end so indexes of tabs still to be removed stay valid, and
        /// detaches the two handlers CreateRibbonTab attached.
        /// </summary>
        private void ClearRibbonTab()
        {
            if (_ribbonControl == null)
            {
                return;
            }

            if (_ribbonControl.Tabs.Count <= 0)
                return;
            for (int i = RibbonControl.Tabs.Count - 1; i >= 0; i--)
            {
                RibbonTab tab = RibbonControl.Tabs[i];
                tab.Activated -= new EventHandler(OnActivatedTab);
                tab.Initializing -= new EventHandler(OnInitializingTab);

                RibbonControl.Tabs.RemoveAt(i);
            }
        }
        /// <summary>
        /// Null until a customization file has been loaded, and after a main-file unload clears the
        /// list.
        /// </summary>
        internal CustomizationSection MainCui
        {
            get
            {
                if (this.CustomizationArray.Count <= 0)
                    return null;
                return this.CustomizationArray[0];
            }
        }
        /// <summary>
        /// Returns the first workspace flagged as default, or null when there is none or the
        /// section has no workspaces.
        /// </summary>
        private Workspace DefaultWorkSpace(CustomizationSection customization)
        {
            if (customization == null || customization.Workspaces.Count <= 0)
                return null;
            Workspace wsTmp = null;
            foreach (Workspace ws in customization.Workspaces)
            {
                if (ws.DefaultWorkspace)
                {
                    wsTmp = ws;
                    break;
                }
            }
            return wsTmp;
        }
        /// <summary>
        /// Exact, case-sensitive name match; null for a missing section, no workspaces or an empty
        /// name.
        /// </summary>
        private Workspace FindCurrentWorkSpaceByName(CustomizationSection customization, string wsName)
        {
            if (customization == null || customization.Workspaces.Count <= 0 || string.IsNullOrEmpty(wsName))
                return null;
            Workspace wsTmp = null;
            foreach (Workspace ws in customization.Workspaces)
            {
                if (ws.Name == wsName)
                {
                    wsTmp = ws;
                    break;
                }
            }
            return wsTmp;
        }

        /// <summary>
        /// Reloads the main customization file when the loaded content has no workspace named
        /// WSCURRENT, or when RibbonServices reports the file must be reloaded, then refreshes the
        /// stored write time; returns whether a reload happened.
        /// </summary>
        private bool JustWorkSpace()
        {
            string curWS = dalvivoCore.GetSystemVariable("WSCURRENT") as string;
            if (string.IsNullOrEmpty(curWS))
            {
                return false;
            }
            if (RibbonConstructor.Instance.GetRibbonContentByGroupName(MainCui.MenuGroupName)?.GetWorkspaceElement(curWS)==null || RibbonServices.isNeedReloadCUIXFile())
            {
                string cuiPath = MainCui.CUIFileName;
                MenuUnload(MainCui.MenuGroupName);
                MenuLoad(cuiPath);
                RibbonServices.UpdateCUIXFileLastWriteTime();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resolves the current workspace in steps: WSCURRENT through the loaded ribbon content or
        /// by name in MainCui, then MainCui's default workspace, then its first workspace. Returns
        /// null only without MainCui or when it has no workspaces.
        /// </summary>
        private Workspace GetCurrentWorkspace()
        {
            // Runs the one-time override check before the lookup; that check calls back into this
            // method, which is why it marks itself processed first.
            UseOverrideWorkspace();
            if (null == MainCui)
                return null;
            Workspace curWorkspace = null;
            string curWS = dalvivoCore.GetSystemVariable("WSCURRENT") as string;
            if (!string.IsNullOrEmpty(curWS))
            {
                RibbonContent rContent = RibbonConstructor.Instance.GetRibbonContentByGroupName(MainCui.MenuGroupName);
                if (rContent != null)
                {
                    curWorkspace = rContent.GetWorkspaceElement(curWS);
                }
                else
                {
                    curWorkspace = FindCurrentWorkSpaceByName(MainCui, curWS);
                }
            }
            if (curWorkspace == null)
            {
                curWorkspace = DefaultWorkSpace(MainCui);
            }
            if (curWorkspace == null && MainCui.Workspaces.Count > 0)
            {
                curWorkspace = MainCui.Workspaces[0];
            }

            return curWorkspace;
        }
        /// <summary>
        /// Static, so the override check runs once per process, not once per palette.
        /// </summary>
        private static bool bProcessed = false;
        /// <summary>
        /// Once per process, when the registry reports an override, finds a workspace name in
        /// MainCui: with value 1 the first default workspace, otherwise the first non-default one.
        /// It stops if the user-level override applies or the current workspace already has that
        /// name, and otherwise saves MainCui.
        /// </summary>
        private void UseOverrideWorkspace()
        {
            string defaultWSName = null;
            if (null == MainCui || bProcessed)
                return;

            // Set before the calls below because GetCurrentWorkspace calls back here; the flag
            // ends that recursion.
            bProcessed = true;
            int nWs = 0;
            if (!RibbonInterface.Instance.GetOverrideWorkspaceFromHLM(ref nWs))
            {
                return;
            }

            CustomizationSection MergedMenuCust = MainCui;
            foreach (Workspace ws in MergedMenuCust.Workspaces)
            {
                if (nWs == 1)
                {
                    // MIGHT, could get the actual default workspace name from the registry
                    // but it does not guarantee that it is any better.
                    if (ws.DefaultWorkspace)
                    {
                        defaultWSName = ws.Name;
                        break;
                    }
                }
                else
                {
                    // just use the first available Workspace element if we cannot find any with the default WS attribute true
                    // this is because it is possible to have none of them with a true value
                    if (!ws.DefaultWorkspace)
                    {
                        defaultWSName = ws.Name;
                        break;
                    }
                }
            }
            if (RibbonInterface.Instance.GetOverrideWorkspaceFromHCU(nWs))
            {
                return;
            }

            if (GetCurrentWorkspace()?.Name == defaultWSName)
            {
                return;
            }
            MergedMenuCust.Save();
        }

        /// <summary>
        /// Points every loaded menu group, main and partial, at the same workspace so tab creation
        /// in each group uses it.
        /// </summary>
        private void UpdateCurrentWorkspace(Workspace curWs)
        {
            if (RibbonConstructor.Instance == null)
            {
                return;
            }

            foreach (var item in RibbonConstructor.Instance.RibbonMenuGroup)
            {
                RibbonContent tmpItem = item.Value;
                if (tmpItem != null)
                {
                    tmpItem.CurWorkspace = curWs;
                }
            }
        }
        /// <summary>
        /// Loads the main file and registers it as the main menu group, then loads each partial
        /// file listed in it as a partial group. Returns false when the file cannot be read, is
        /// already loaded, lacks a file name after loading, or its content fails to initialize.
        /// </summary>
        bool InitMenuGroup(string cuiFilePath)
        {
            CustomizationSection curCustomizationSection = loadCuiFile(cuiFilePath);
            if (curCustomizationSection == null)
                return false;
            // Menu-group keys are upper-case; every lookup in the group table also uppercases.
            string strKey = curCustomizationSection.MenuGroupName.ToUpper();
            if (this.CustomizationArray.Contains(curCustomizationSection) &&
                RibbonConstructor.Instance.RibbonMenuGroup.ContainsKey(strKey))
            {
                return false;
            }
            // All previously loaded sections and groups are dropped before the new main file is
            // added, so MainCui becomes the file being loaded.
            this.CustomizationArray.Clear();
            RibbonConstructor.Instance.RibbonMenuGroup.Clear();

            string mainCUIFileName = string.Empty;
            this.CustomizationArray.Add(curCustomizationSection);
            if (this.MainCui != null && !string.IsNullOrEmpty(this.MainCui.CUIFileName))
            {
                mainCUIFileName = this.MainCui.CUIFileName;
            }
            else
            {
                return false;
            }

            // Only when loading the main file by the same path is its last write time stored,
            // which JustWorkSpace later compares through RibbonServices.
            if (!string.IsNullOrEmpty(mainCUIFileName) && mainCUIFileName.Equals(cuiFilePath))
            {
                _unLoadCuiIfReloadOnIdle = false;
                RibbonServices._CUIXFileLastWriteTime = File.GetLastWriteTime(cuiFilePath);
            }

            RibbonContent rContent = new RibbonContent(MenuGroupTypeEnum.Main, strKey,
                                        curCustomizationSection.CUIFileName,
                                        GetCurrentWorkspace());

            if (!rContent.InitializeData(curCustomizationSection, true))
                return false;
            // Guards against a key added twice, which Dictionary.Add would reject.
            if (!RibbonConstructor.Instance.RibbonMenuGroup.ContainsKey(strKey))
            {
                RibbonConstructor.Instance.RibbonMenuGroup.Add(strKey, rContent);
            }

            // A partial file that fails to load is skipped, and one whose group key already exists
            // is kept in CustomizationArray but not registered again.
            foreach (string strPartialCuiFilePath in curCustomizationSection.PartialCuiFiles)
            {
                string PartialCui = strPartialCuiFilePath as string;
                if (PartialCui != null)
                {
                    curCustomizationSection = loadCuiFile(PartialCui);
                    if (curCustomizationSection != null)
                    {
                        this.CustomizationArray.Add(curCustomizationSection);
                        string key = curCustomizationSection.MenuGroupName.ToUpper();
                        if (!RibbonConstructor.Instance.RibbonMenuGroup.ContainsKey(key))
                        {
                            rContent = new RibbonContent(MenuGroupTypeEnum.Partial, key,
                                                        curCustomizationSection.CUIFileName, GetCurrentWorkspace());
                            if (rContent.InitializeData(curCustomizationSection, false))
                                RibbonConstructor.Instance.RibbonMenuGroup.Add(key, rContent);
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// 卸载底层
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        private bool MenuUnload(string groupName, bool bDelay = false)
        {
            // Unloads a menu group by name: unloading the main group clears all groups, the quick
            // access toolbar and the tabs, while unloading a partial group reloads the main file.
            // Returns false for unknown groups.
            string key = groupName.ToUpper();
            //FIND THE CURRENT MENU GROUP IN THE RIBBON
            if (!RibbonConstructor.Instance.RibbonMenuGroup.ContainsKey(key))
            {
                return false;
            }

            RibbonContent curMenuGroup;
            RibbonConstructor.Instance.RibbonMenuGroup.TryGetValue(key, out curMenuGroup);

            //CHECK TO SEE IF WE NEED TO UNLOAD THE WHOLE RIBBON
            if (curMenuGroup == null)
                return false;
            // With bDelay the tabs stay in place and only _visible and _visibleChangeIdle are set,
            // so the idle pass clears them.
            if (curMenuGroup.MenuGroupType == MenuGroupTypeEnum.Main)
            {
                //UNLOAD THE QAT
                QuickAccessToolbarService.ClearQatData();

                this.CustomizationArray.Clear();
                RibbonConstructor.Instance.RibbonMenuGroup.Clear();
                RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Collapsed;
                if (!bDelay)
                {
                    ClearRibbonTab();
                }
                else
                {
                    _visible = false;
                    _visibleChangeIdle = true;
                }

            }
            else
            {
                // Removing a partial group needs the main file to rebuild from; without it nothing
                // changes.
                if (this.MainCui == null || String.IsNullOrEmpty(this.MainCui.CUIFileName))
                {
                    return false;
                }

                //卸载其他的cui,则重新加载一次主菜单
                if (!bDelay)
                {
                    if (MenuLoad(this.MainCui.CUIFileName, bDelay))
                    {
                        ApplyWorkspace();
                    }
                }
                else
                {
                    // The delayed path only marks the reload; OnApplicationIdle runs MenuLoad on
                    // the main file.
                    _unLoadCuiIfReloadOnIdle = true;
                }
            }

            if (bDelay && !_updateRibbonOnIdle)
                _updateRibbonOnIdle = true;
            return true;
        }
        /// <summary>
        /// 在加载时执行，根据参数值判断卸载或者加载
        /// </summary>
        /// <param name="cuixName"></param>
        /// <param name="isUnLoadCui"></param>
        internal void UpdataRibbonData(string cuixName, bool isUnLoadCui)
        {
            // Entry point for customization load events: an unload request removes the named group
            // with delay; otherwise the file chosen by GetNeedLoadCuiFile is loaded with delay and
            // the tabs are marked to reappear on the next rebuild.
            if (cuixName == null)
            {
                return;
            }

            //Unload 卸载菜单组
            if (isUnLoadCui)
            {
                MenuUnload(cuixName, true);
                return;
            }

            // isUnLoadCui is false here, so GetNeedLoadCuiFile returns the main file whenever menu
            // groups are already loaded.
            string cuixAdded = GetNeedLoadCuiFile(cuixName, isUnLoadCui);

            //加载cuix文件
            MenuLoad(cuixAdded, true);
            if (this.RibbonControl != null && (!this.Visible || !_visible))
            {
                _visible = true;
                _visibleChangeIdle = true;
            }
        }

        /// <summary>
        /// Performs the deferred rebuild: a pending visibility change either applies the workspace
        /// or clears all tabs, else the workspace is reapplied when the palette is visible;
        /// afterwards the reference-editing contextual tab is refreshed.
        /// </summary>
        internal void UpdateRibbonIdle()
        {
            if (_visibleChangeIdle)
            {
                _visibleChangeIdle = false;
                if (_visible)
                {
                    ApplyWorkspace();
                }
                else
                {
                    ClearRibbonTab();
                }
            }
            else if (this.Visible)
            {
                ApplyWorkspace();
            }

            //刷新界面时，更新编辑上下文标签
            if (this.MainCui != null)
                UpdateContextualPanelBySysVar("REFEDITNAME");
        }

        /// <summary>
        /// Fully unloads and reloads the main customization file without applying the workspace;
        /// returns MenuLoad's result, or false without a main file.
        /// </summary>
        internal bool ReMainCUILoad()
        {
            if (this.MainCui != null)
            {
                string cui = this.MainCui.CUIFileName;
                MenuUnload(this.MainCui.MenuGroupName);
                return MenuLoad(cui);
            }
            return false;
        }

        /// <summary>
        /// Refreshes the quick access toolbar and workspace tables of every loaded section by
        /// reading each file again.
        /// </summary>
        internal void UpdateQAT()
        {

            foreach (CustomizationSection cs in this.CustomizationArray)
            {
                if (!string.IsNullOrEmpty(cs.CUIFileName))
                {
                    UpdateQATFromCui(cs.CUIFileName);
                }
            }
        }

        /// <summary>
        /// Rereads the file and replaces the matching group's toolbar and workspace dictionaries;
        /// entries sharing an element ID or name overwrite earlier ones. Returns false for
        /// unreadable files or files without quick access toolbars.
        /// </summary>
        private bool UpdateQATFromCui(string cuiFilePath)
        {
            CustomizationSection curCustomizationSection = loadCuiFile(cuiFilePath);
            if (curCustomizationSection == null)
                return false;
            if (curCustomizationSection.MenuGroup.QuickAccessToolbars.Count == 0)
            {
                return false;
            }
            string tmpStr = curCustomizationSection.MenuGroupName.ToUpper();
            foreach (var item in RibbonConstructor.Instance.RibbonMenuGroup)
            {
                if (item.Key.ToUpper() == tmpStr)
                {
                    RibbonContent rContent = item.Value;
                    rContent.QuickAccessToolbarsDic.Clear();
                    foreach (QuickAccessToolbar itemQAT in curCustomizationSection.MenuGroup.QuickAccessToolbars)
                    {
                        if (itemQAT != null)
                        {
                            rContent.QuickAccessToolbarsDic[itemQAT.ElementID] = itemQAT;
                        }
                    }
                    rContent.WoksapcesDic.Clear();
                    foreach (Workspace itemWorkspaces in curCustomizationSection.Workspaces)
                    {
                        if (itemWorkspaces != null)
                        {
                            rContent.WoksapcesDic[itemWorkspaces.Name] = itemWorkspaces;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 创建功能区
        /// </summary>
        private void BuildRibbonBar()
        {
            // Called from Initialize; when the configured main file cannot be loaded, the ribbon
            // is removed rather than left empty.
            if (_ribbonControl == null)
            {
                _ribbonControl = new RibbonControl();
                _ribbonControl.DragDropOption = RibbonDragDropOptions.Enabled;
                _ribbonControl.IsAutoHideEnabledInVerticalOrientation = true;
            }
            //初始化菜单栏右侧的扩展部分
            _ribbonControl.Extension.Content = ControlSupportMgr.Instance.RibbonSupport.GetControl("AcRibbonExtension");
            // Without a configured main file no ribbon content is loaded and the ribbon keeps its
            // current visibility.
            string cuixFilename = RibbonInterface.Instance.GetMainMenuGroupPathConfig();
            if (string.IsNullOrEmpty(cuixFilename))
            {
                return;
            }
            if (MenuLoad(cuixFilename, false))
            {
                ApplyWorkspace();
            }
            else
            {
                RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Removed;
            }
        }

        /// <summary>
        /// Makes this palette the ribbon's host window and adds it as the palette's Ribbon visual;
        /// the input handlers are attached only once the control is loaded.
        /// </summary>
        private void HostRibbonBar()
        {
            if (_ribbonControl == null)
                return;
            _ribbonControl.HostWindow = this;

            _ribbonControl.IsAutoHideEnabledInVerticalOrientation = true;

            _ribbonControl.Loaded += OnLoadedRibbonControl;

            _ribbonControlContainer = new DalvivoRibbonDockContainer(_ribbonControl);
            this.AddVisual("Ribbon", _ribbonControlContainer, false);
        }
        /// <summary>
        /// 功能区被停靠后的处理
        /// </summary>
        void OnDockStateChangedRibbonPaletteSet(object sender, EventArgs e)
        {
            // A ribbon docked top or bottom without auto-hide gets a minimum width of 150; all
            // other states lift the minimum.
            if (RibbonControl.AutoHideMode == RibbonAutoHideMode.None
                && (Dock == DockSides.Top || Dock == DockSides.Bottom)
                && Dock != DockSides.None)
            {
                MinimumSize = new System.Drawing.Size(150, 0);
                return;
            }
            MinimumSize = new System.Drawing.Size(0, 0);
        }

        /// <summary>
        /// Detaches the handlers attached on load, including Loaded itself, so a later reload of
        /// the control does not re-attach them.
        /// </summary>
        private void OnUnloadedRibbonControl(object sender, RoutedEventArgs e)
        {
            if (_ribbonControl != null)
            {
                _ribbonControl.Loaded -= OnLoadedRibbonControl;
                _ribbonControl.Unloaded -= OnUnloadedRibbonControl;
                _ribbonControl.SizeChanged -= OnRibbonControlSizeChanged;
                _ribbonControl.PreviewMouseDown -= RibbonControlPreviewMouseDown;
                _ribbonControl.MouseLeave -= RibbonControlMouseLeave;
                _ribbonControl.MouseDown -= RibbonControlMouseDown;
            }
        }


        /// <summary>
        /// The size and mouse handlers are attached only after the control is in the visual tree,
        /// where PointToScreen and focus changes are meaningful.
        /// </summary>
        private void OnLoadedRibbonControl(object sender, RoutedEventArgs e)
        {

            _ribbonControl.Unloaded += OnUnloadedRibbonControl;
            _ribbonControl.SizeChanged += OnRibbonControlSizeChanged;
            _ribbonControl.PreviewMouseDown += RibbonControlPreviewMouseDown;
            _ribbonControl.MouseLeave += RibbonControlMouseLeave;
            _ribbonControl.MouseDown += RibbonControlMouseDown;
        }
        /// <summary>
        /// 应用工作空间
        /// </summary>
        private void ApplyWorkspace()
        {
            // Rebuilds the tabs from the current workspace. It remembers the active tab Id, clears
            // all tabs, stops when no document is open, creates the workspace's tabs, sets
            // visibility from the workspace unless clean-screen mode is on, reactivates the
            // remembered tab or the first one, and raises WorkspaceLoaded.
            if (_workspaceLoaded)
            {
                if (this.WorkspaceUnloading != null)
                    WorkspaceUnloading(this, new EventArgs());
            }

            // Captured before ClearRibbonTab so the same tab can be reactivated after the rebuild.
            string activeTabId = RibbonControl.ActiveTab == null ? null : RibbonControl.ActiveTab.Id;

            ClearRibbonTab();
            // With no documents the ribbon stays empty; a document creation or workspace change
            // rebuilds it later.
            if (dalvivoCore.DocumentManager.Count <= 0)
                return;
            Workspace curWs = GetCurrentWorkspace();
            if (curWs != null)
            {
                //新加，防止为null造成不能显示文档后，操作功能区崩溃
                UpdateCurrentWorkspace(curWs);

                if (curWs.WorkspaceRibbonRoot == null)
                    return;

                CreateRibbonTab(curWs);
                if ((short)dalvivoCore.GetSystemVariable("CLEANSCREENSTATE") == 0)
                {
                    // Set ribbon visibility.
                    if (!IsCurWorkSpaceShowRibbon(curWs))
                    {
                        RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Collapsed;
                    }
                    else
                    {
                        RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Visible;
                        // The auto-hide mode staged by a workspace switch is applied only when the
                        // ribbon is shown.
                        RibbonControl.AutoHideMode = _prevAutoHideMode;
                    }
                    RibbonControl.Visibility = Visibility.Visible;
                }

                // An empty workspace still counts as loaded, so the next call raises
                // WorkspaceUnloading, but WorkspaceLoaded is not raised for it.
                if (RibbonControl.Tabs == null || RibbonControl.Tabs.Count <= 0)
                {
                    _curWorkSpaceName = curWs.Name;
                    _workspaceLoaded = true;
                    return;
                }


                // Activate Ribbon Tab.
                // first check whether active tab or not to decide active Panel for "Visibility"
                RibbonTab activeTab = null;

                if (RibbonControl.Tabs.Count > 0)
                {
                    if (String.IsNullOrEmpty(activeTabId))
                    {
                        if (RibbonControl.ActiveTab == null)
                        {
                            activeTab = RibbonControl.Tabs[0];
                        }
                        else
                        {
                            activeTab = RibbonControl.ActiveTab;
                        }
                    }
                    else
                    {
                        // The remembered tab may not exist in the new workspace, in which case the
                        // first tab is used.
                        activeTab = RibbonControl.FindTab(activeTabId);
                    }

                    if (activeTab == null)
                    {
                        activeTab = RibbonControl.Tabs[0];
                    }

                    activeTab.IsActive = true;
                    RibbonControl.ActiveTab = activeTab;
                }

                ActiveCurRibbonTab();
                RibbonControl.InvalidateMeasure();
                RibbonControl.InvalidateArrange();
                RibbonControl.UpdateLayout();
                if (WorkspaceLoaded != null)
                {
                    WorkspaceLoaded(this, new EventArgs());
                }
                _curWorkSpaceName = curWs.Name;
                _workspaceLoaded = true;
                // Applying a workspace with tabs also shows the palette if it was hidden.
                if (!Visible)
                {
                    Visible = true;
                }
                return;
            }
            else
            {
                // A main file with no workspaces leaves the ribbon collapsed.
                RibbonControl.RibbonVisibilityMode = RibbonVisibilityMode.Collapsed;
            }
        }
        /// <summary>
        /// Decides whether a new tab duplicates one already collected: its source must allow
        /// merging (not AddTabOnly or ExcludeTemplate) and one of its aliases, uppercased, must
        /// equal a collected tab Id.
        /// </summary>
        bool IsMergeRibbonTabSourceReference(RibbonTab tab, List<string> listTabId)
        {
            if (tab == null)
                return false;
            string MenuGroupName;
            string TabID;

            RibbonConstructor.Instance.SplitId(tab.Id, out MenuGroupName, out TabID);

            RibbonContent rc;
            // A group missing from the table leaves rc null and no merge happens.
            RibbonConstructor.Instance.RibbonMenuGroup.TryGetValue(MenuGroupName, out rc);

            if (rc == null)
                return false;

            RibbonTabSource rts = rc.GetTabElement(TabID);

            if (rts == null)
                return false;

            if ((rts.WorkspaceBehavior != TabWorkspaceBehavior.AddTabOnly) && (rts.WorkspaceBehavior != TabWorkspaceBehavior.ExcludeTemplate))
            {
                foreach (string id in rts.Aliases)
                {
                    if (listTabId.Contains(id.ToUpper()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Creates one ribbon tab per workspace tab reference whose menu group is loaded, skips
        /// tabs that merge into an earlier one, picks the active tab, then hands the collected tabs
        /// to the ribbon and raises ContextualTabDisplayed.
        /// </summary>
        private bool CreateRibbonTab(Workspace workspace)
        {
            if (_ribbonControl.Tabs.Count > 0)
            {
                ClearRibbonTab();
            }
            List<string> listTabId = new List<string>();
            RibbonTab activeTab = null;
            RibbonTabCollection allTabs = new RibbonTabCollection();

            //创建各个ribbonTab
            foreach (object item in workspace.WorkspaceRibbonRoot.WorkspaceTabs)
            {
                WSRibbonTabSourceReference wsr = item as WSRibbonTabSourceReference;
                if (wsr != null)
                {
                    string menuGroup = wsr.MenuGroup.ToUpper();
                    if (RibbonConstructor.Instance.RibbonMenuGroup.ContainsKey(menuGroup))
                    {
                        // The reference's active flag is cleared first, so each new tab starts
                        // inactive and the saved gws file decides the active tab below.
                        wsr.IsActive = false;
                        RibbonContent rContent;
                        RibbonConstructor.Instance.RibbonMenuGroup.TryGetValue(menuGroup, out rContent);
                        RibbonTab ribbonTab = RibbonConstructor.Instance.CreateRibbonTabById(rContent, wsr.TabId);
                        if (ribbonTab != null)
                        {
                            ribbonTab.IsActive = wsr.IsActive;
                            ribbonTab.IsVisible = wsr.Show;
                            if (ribbonTab.IsActive && ribbonTab.IsVisible && wsr.MenuGroup.CompareTo(MainCui.MenuGroup.Name) == 0)
                            {
                                activeTab = ribbonTab;
                            }
                            ribbonTab.Activated += new EventHandler(OnActivatedTab);
                            ribbonTab.Initializing += new EventHandler(OnInitializingTab);

                            // Tab Ids are rebuilt from the uppercased menu group and the tab Id,
                            // which later lookups such as IsMergeRibbonTabSourceReference split
                            // again.
                            ribbonTab.Id = RibbonConstructor.Instance.CombineId(menuGroup, wsr.TabId);

                            // An add-ins tab is filled immediately so it can be hidden when no
                            // add-in contributes panels.
                            if (ribbonTab.IsVisible && ribbonTab.HasAlias("ID_ADDINSTAB"))
                            {
                                RibbonConstructor.Instance.CreateActiveTabContent(ribbonTab);

                                //没有相关RibbonPanel内容时隐藏该标签
                                if (ribbonTab.Panels.Count <= 0)
                                {
                                    ribbonTab.IsVisible = false;
                                }
                            }

                            bool bMerge = false;
                            // Collects the Ids of tabs already accepted as the loop goes and
                            // checks the new tab against the growing list; the first match marks
                            // it merged and it is not added.
                            foreach (var tmpTab in allTabs)
                            {
                                string tmpMenuGroupName;
                                string tmpTabID;
                                RibbonConstructor.Instance.SplitId(tmpTab.Id, out tmpMenuGroupName, out tmpTabID);
                                if (!listTabId.Contains(tmpTabID.ToUpper()))
                                    listTabId.Add(tmpTabID.ToUpper());

                                if (IsMergeRibbonTabSourceReference(ribbonTab, listTabId))
                                {
                                    bMerge = true;
                                    break;
                                }
                            }

                            if (!bMerge)
                                allTabs.Add(ribbonTab);

                        }
                    }
                }
            }
            //添加默认的active 状态的tab
            if (activeTab == null)
            {
                // The active tab is taken from the gws file only if it is visible and its Id
                // matches exactly.
                string tsActive = GetActiveTabFromGws();

                if (!string.IsNullOrEmpty(tsActive))
                {
                    for (int i = 0; i < allTabs.Count; i++)
                    {
                        RibbonTab tab = allTabs[i];
                        if (tab != null)
                        {
                            if (tab.IsVisible && string.Equals(tab.Id, tsActive))
                            {
                                tab.IsActive = true;
                                RibbonControl.ActiveTab = tab;
                                break;
                            }
                        }
                    }
                }
            }

            if (allTabs.Count > 0)
            {
                // Tabs reach the ribbon in one call after all merging, so the ribbon never holds a
                // duplicate.
                RibbonControl.UpdateRibbonTabSources(allTabs);

                // Trigger ContextualTabDisplayed event to add contextual tabs after default tabs are added
                if (ContextualTabDisplayed != null)
                    ContextualTabDisplayed(this, new ContextualTabEventArgs(allTabs, null));
            }
            return true;
        }
        /// <summary>
        /// Activates the first tab that is visible and not yet active and stores it in the ribbon's
        /// Tag; returns false when no such tab exists.
        /// </summary>
        private bool ActiveDefaultRibbonTab()
        {
            foreach (RibbonTab tab in RibbonControl.Tabs)
            {
                if (tab.IsVisible && tab.IsActive == false)
                {
                    _ribbonControl.Tag = tab;
                    tab.IsActive = true;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Keeps a visible active tab and builds its content if it is already flagged active, since
        /// setting IsActive only fires activation when the flag changes; otherwise falls back to
        /// ActiveDefaultRibbonTab.
        /// </summary>
        private bool ActiveCurRibbonTab()
        {
            if (RibbonControl.ActiveTab != null && RibbonControl.ActiveTab.IsVisible)
            {
                _ribbonControl.Tag = RibbonControl.ActiveTab;
                if (RibbonControl.ActiveTab.IsActive == false)
                {
                    RibbonControl.ActiveTab.IsActive = true;
                }
                else
                {
                    RibbonConstructor.Instance.CreateActiveTabContent(RibbonControl.ActiveTab);
                }
            }
            else
            {
                //存在当前激活的tab不可见或者没有激活的，应激活第一个可见且没有激活的tab
                return ActiveDefaultRibbonTab();
            }
            return true;
        }

        // 传统界面下隐藏系统命令
        internal void TraditionWorkSpaceHideSysMenu()
        {
            // In a workspace that does not show the ribbon, or with no documents open, hides the
            // ribbon's extension area on the right of the menu bar.
            Workspace curWs = GetCurrentWorkspace();
            if (curWs == null)
            {
                return;
            }
            if (!IsCurWorkSpaceShowRibbon(curWs) || dalvivoCore.DocumentManager.Count <= 0)
            {
                RibbonControl.Extension.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// The first dockable window entry with this palette's GUID decides: Display yes shows the
        /// ribbon, anything else hides it; no such entry also hides it.
        /// </summary>
        private bool IsCurWorkSpaceShowRibbon(Workspace curWorkspace)
        {
            if (curWorkspace != null)
            {
                foreach (object item in curWorkspace.DockableWindows)
                {
                    WorkspaceDockableWindow myWorkspaceDockableWindow = item as WorkspaceDockableWindow;
                    if (myWorkspaceDockableWindow != null && myWorkspaceDockableWindow.ClassName == "{B1AC3ED0-9573-4569-A97A-D9CAE382F5D2}")
                    {
                        if (myWorkspaceDockableWindow.Display == YesNoIgnoreToggle.yes)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Queues a SendMessage to the ribbon bar window on the current dispatcher at Send
        /// priority, so it runs after the caller returns; the window handle is taken at queue time.
        /// </summary>
        internal static void AsyncUpdateCaption(NativeMethods.WinMsg winMsg, int wparm = 0)
        {
            IntPtr parentHwnd = RibbonInterface.Instance.GetRibbonBarWindowHwnd();
            System.Windows.Threading.DispatcherPriority dispatcherPriority = System.Windows.Threading.DispatcherPriority.Send;

            Action tmpAction = new Action(() =>
            {
                NativeMethods.SendMessage(parentHwnd, (uint)winMsg, wparm, IntPtr.Zero);
            });

            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(tmpAction, dispatcherPriority, null);
        }

        /// <summary>
        /// Changes the ribbon's display flag in the current workspace, applies it to the ribbon,
        /// marks and saves the owning customization file and notifies the ribbon bar window with 1
        /// or 0. Returns false when the workspace has no entry for this palette.
        /// </summary>
        internal bool SetCurWorkSpaceShowRibbon(bool display)
        {
            Workspace curWorkspace = GetCurrentWorkspace();
            if (curWorkspace == null)
            {
                return false;
            }
            else
            {
                foreach (object item in curWorkspace.DockableWindows)
                {
                    WorkspaceDockableWindow myWorkspaceDockableWindow = item as WorkspaceDockableWindow;
                    if (myWorkspaceDockableWindow != null && myWorkspaceDockableWindow.ClassName == "{B1AC3ED0-9573-4569-A97A-D9CAE382F5D2}")
                    {
                        myWorkspaceDockableWindow.Display = (display ? YesNoIgnoreToggle.yes : YesNoIgnoreToggle.no);
                        RibbonControl.RibbonVisibilityMode = (display ? RibbonVisibilityMode.Visible : RibbonVisibilityMode.Collapsed);
                        curWorkspace.SetIsModified();
                        curWorkspace.Parent.Save();
                        AsyncUpdateCaption(NativeMethods.WinMsg.WM_DALVIVO_WORKSPACERIBBONSHOW, (display ? 1 : 0));
                        return true;
                    }
                }
            }
            return false;
        }

        //INITIALIZING
        private void OnInitializingTab(object sender, EventArgs e)
        {
            // Tab content is created on first initialization, before TabLoaded is raised with the
            // tab as sender.
            RibbonConstructor.Instance.CreateActiveTabContent(sender as RibbonTab);

            if (TabLoaded != null)
            {
                TabLoaded(sender as RibbonTab, new EventArgs());
            }
        }
        //ACTIVATED
        private void OnActivatedTab(object sender, EventArgs e)
        {
            // Builds the tab's content on activation, then raises TabActivated with the tab as
            // sender even when the cast gave null.
            RibbonTab curRibbonTab = sender as RibbonTab;
            if (curRibbonTab != null)
            {
                RibbonConstructor.Instance.CreateActiveTabContent(curRibbonTab);
            }
            if (TabActivated != null)
            {
                TabActivated(sender as RibbonTab, new EventArgs());
            }
        }

        internal void OnRibbonBarLButtonDown()
        {
            if (_ribbonControl != null)
            {
                _ribbonControl.RaiseRibbonBarLButtonDown();
            }
        }

        /// <summary>
        /// When the main frame moves, open slide-outs are closed, and an open popup panel bar is
        /// repositioned by moving its offset to -1 and back to 0 so the value changes even if it
        /// was already 0.
        /// </summary>
        internal void OnMainFrmWindowMove()
        {
            if (RibbonControl != null)
            {
                RibbonControl.UnpinAndCloseSlideOut();

                if (RibbonControl.IsPopupPanelBarOpenInHidePanelBarMode)
                {
                    RibbonControl.PanelBarOffset = -1.0;
                    RibbonControl.PanelBarOffset = 0.0;
                }
            }
        }

        public void RestoreRibbonState()
        {

        }

        /// <summary>
        /// Returns false when the ribbon has no HwndSource, for instance when it is not yet in a
        /// window, when keyboard focus is outside that source, or when the focused element is not a
        /// text box.
        /// </summary>
        private bool IsKeepFocus(Visual rootVisual)
        {
            HwndSource source = (HwndSource)System.Windows.PresentationSource.FromVisual(rootVisual);

            //SOURCE MAY BE NULL IF WE ARE IN A MULTI-MONITOR SCENARIO IN WHICH WE ARE SINGLE MONITOR DPI UNAWARE
            //AND OUR CURRENT MAIN WINDOW WAS CREATED IN A LOWER DPI ENVIRONMENT THAN THE CURRENT ENVIRONMENT
            if (source == null)
            {
                return false;
            }

            if (!((IKeyboardInputSink)source).HasFocusWithin())
            {
                return false;
            }
            if (Keyboard.FocusedElement is System.Windows.Controls.Primitives.TextBoxBase == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turning the document tabs off or on through MDITAB happens only while at least one
        /// document is open.
        /// </summary>
        public void HideFileTabControl()
        {
            if (dalvivoCore.DocumentManager.Count > 0)
            {
                dalvivoCore.SetSystemVariable("MDITAB", 0);
            }
        }

        /// <summary>
        /// A horizontal ribbon sets the palette height to the ribbon's actual height; a docked
        /// palette is then re-docked on its enabled side and the dock site layout recalculated.
        /// </summary>
        public void ResizeControl()
        {
            if (_ribbonControl.RibbonOrientation == Orientation.Horizontal)
            {
                Size sz = DeviceIndependentSize;
                sz.Height = _ribbonControl.ActualHeight;
                DeviceIndependentSize = sz;
            }
            if (Dock != DockSides.None)
                Dock = DockEnabled;
            RecalculateDockSiteLayout();
        }

        public void SaveRibbonState()
        {
        }

        public void ShowFileTabControl()
        {
            if (dalvivoCore.DocumentManager.Count > 0)
            {
                dalvivoCore.SetSystemVariable("MDITAB", 1);
            }
        }

        public void UpdateCommandButtonImages()
        {
        }

        public void UpdateFileTabDisplay()
        {
        }

        /// <summary>
        /// Host events are not handled; any call throws a NotImplementedYet runtime exception.
        /// </summary>
        public void OnHostEvent(object sender, HostEventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Gets raised to host when RI conducts manual/automatic UpdateContextualPanel.
        /// </summary>
        public event EventHandler<ContextualTabEventArgs> ContextualTabDisplayed;
        /// <summary>
        /// Also subscribed by this class in Initialize, so raising it from a show or hide
        /// recomputes the palette's minimum size.
        /// </summary>
        public event EventHandler DockStateChanged;
        /// <summary>
        /// Raised at the start of the palette's destroy handling, before handlers are detached.
        /// </summary>
        public event EventHandler Destroy;
        /// <summary>
        /// Carries the palette size after the ribbon has been resized to match it.
        /// </summary>
        public event EventHandler<RibbonHostWindowSizeEventArgs> HostSizeChanged;
        public event EventHandler Moved;
        /// <summary>
        /// Raised with the initialized tab as sender, after its content exists.
        /// </summary>
        public event EventHandler TabLoaded;
        public event EventHandler TabActivated;
        public event EventHandler VisibleChanged;
        /// <summary>
        /// Raised only when the applied workspace produced at least one tab.
        /// </summary>
        public event EventHandler WorkspaceLoaded;
        /// <summary>
        /// Raised before tabs are cleared, on every rebuild after the first successful one.
        /// </summary>
        public event EventHandler WorkspaceUnloading;
    }
}
