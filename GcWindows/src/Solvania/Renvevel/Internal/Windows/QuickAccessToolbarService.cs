/*
 * Hosts the quick access toolbar in a popup HwndSource owned by the main frame and keeps its items
 * in step with the customization files, the current workspace (WSCURRENT) and whether any drawing
 * is open. CreateQuickAccessToolBar must run first; LoadQuickAccessToolbar then creates the one
 * instance, whose Initialize subscribes to application, document, CUI and collection events.
 * _cuiWSQATs maps workspace names to CUI toolbar settings, _controlQATs maps toolbar keys to built
 * controls, and the toolbar is refilled from one of two item caches. Events mostly set flags that
 * Application_Idle acts on, and user changes reach the CUI file only while _saveQatCui is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

using Solvania.Windows;
using Solvania.Windows.ToolBars;
using Solvania.Private.Windows.ToolBars;
using Solvania.Internal.Windows;

using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal.Reactors;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Internal.Windows
{
    /// <summary>
    /// 用户界面快速访问工具栏服务
    /// </summary>
    public class QuickAccessToolbarService : IPersistentObjectSource
    {
        /// <summary>
        /// Hook answers WM_GETDLGCODE with DLGC_WANTALLKEYS, telling Windows the popup wants every
        /// key, Tab and Enter included, instead of leaving them to dialog navigation.
        /// </summary>
        private const int WM_GETDLGCODE = 0x0087;
        private const int DLGC_WANTALLKEYS = 0x0004;
        /// <summary>
        /// Message number that Hook reacts to: a nonzero wParam stores the location, moves a Below
        /// toolbar Above and disables it; a zero wParam enables it again.
        /// </summary>
        internal const int WM_DALVIVO_MINIMIZERIBBON = 29138;
        /// <summary>
        /// GetSystemMetrics indices: SM_CYCAPTION gives the caption height used for the DWM top
        /// margin, SM_CYFRAME the sizing-border height used in the position correction.
        /// </summary>
        private const int SM_CYCAPTION = 4;
        private const int SM_CYFRAME = 33;

        /// <summary>
        /// Process-wide state shared by the static members: one toolbar window, one control and one
        /// service instance, each created once and not replaced.
        /// </summary>
        static HwndSource s_hwndSource = null;
        /// <summary>
        /// The main frame window: target of every AsyncUpdateCaption message and the window the
        /// profile is read and written for.
        /// </summary>
        static IntPtr s_parentHwnd = IntPtr.Zero;
        static QuickAccessToolbarService s_instance = null;
        static QuickAccessToolBar s_quickAccessToolBar = null;
        /// <summary>
        /// Location saved by Hook when the minimize message arrives with a nonzero wParam;
        /// Application_LeaveModal puts a saved Below back and resets this to Above.
        /// </summary>
        static QuickAccessToolBarLocation _storedLocation = QuickAccessToolBarLocation.Above;
        /// <summary>
        /// Name of the workspace whose toolbar is shown, used as the key into _cuiWSQATs; set from
        /// WSCURRENT by workspace refreshes and rebuilds.
        /// </summary>
        string _currentQatCuiKey = null;
        /// <summary>
        /// Key into _controlQATs for the current toolbar's controls; UpdateQATConfig picks the CUI
        /// toolbar whose ElementID this key ends with.
        /// </summary>
        string _currentQatControlsKey = null;
        /// <summary>
        /// Workspace name last applied; Application_SystemVariableChanged and Application_Idle
        /// compare it with WSCURRENT to detect a switch.
        /// </summary>
        private string _storedQatCuiKey = string.Empty;
        /// <summary>
        /// Set by events and cleared by Application_Idle, which does the deferred work: a reload
        /// after a CUI load, and a refresh after a workspace switch.
        /// </summary>
        private bool _loadRibbonOnIdle;
        private bool _updateWorksapceOnIdle;
        /// <summary>
        /// Makes FilterByProfile run once, from Initialize or from the first DocumentCreated,
        /// whichever gets there first.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// False while the rebuild methods fill the toolbar, so Items_CollectionChanged does not
        /// write those programmatic additions back to the CUI file.
        /// </summary>
        private bool _saveQatCui;

        /// <summary>
        /// Static so UpdateCurLocation can set it without an instance; Application_Idle clears it
        /// and calls UpdateQatBarLocation.
        /// </summary>
        static bool _updateCurLocation = false;

        /// <summary>
        /// Item caches for the with-drawing and no-drawing states; the rebuild methods refill a
        /// cache only when it is empty, so clearing one forces a fresh read from the CUI.
        /// </summary>
        private RibbonItemCollection _docItemsRestored = new RibbonItemCollection();
        private RibbonItemCollection _noDocItemsRestored = new RibbonItemCollection();

        /// <summary>
        /// A null value means the workspace exists but has no toolbar of its own, which sends the
        /// first user addition to CreateNewQATConfig; keys compare case-sensitively, unlike
        /// _controlQATs.
        /// </summary>
        Dictionary<string, Customization.WorkspaceQuickAccessToolbar> _cuiWSQATs = new Dictionary<string, Customization.WorkspaceQuickAccessToolbar>();
        /// <summary>
        /// Keys are either menu group, dot and ElementID, or the bare ElementID, depending on which
        /// builder stored them; they compare without regard to case.
        /// </summary>
        Dictionary<string, RibbonItemCollection> _controlQATs = new Dictionary<string, RibbonItemCollection>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Ids or UIDs of the items placed through AddStandardItem or AddStandardItemOnly instead
        /// of Items.Add.
        /// </summary>
        List<string> _standardItems = new List<string>();
        /// <summary>
        /// Maps the hash of each standard item's id or UID to the item, so a hash read back from
        /// the profile can make that item visible again.
        /// </summary>
        Dictionary<int, RibbonItem> _standardItemsIdHashCodeList = new Dictionary<int, RibbonItem>();
        /// <summary>
        /// Fixed default command ids used when no ribbon menu group is loaded; filled on first use.
        /// </summary>
        List<string> _NoMainCuiItemIds = new List<string>();

        /// <summary>
        /// 快速访问工具栏控件
        /// </summary>
        public static event EventHandler QuickAccessToolbarLoaded;

        /// <summary>
        /// QuickAccess工具栏访问
        /// </summary>
        internal static QuickAccessToolBar QuickAccessToolBar
        {
            get { return s_quickAccessToolBar; }
        }

        /// <summary>
        /// 隐藏快速访问工具栏构造函数
        /// </summary>
        private QuickAccessToolbarService()
        {
        }

        /// <summary>
        /// 创建快速访问工具栏
        /// </summary>
        /// <param name="hWnd"></param>
        internal static void CreateQuickAccessToolBar(IntPtr hWnd)
        {
            // Creation runs once: the null test on s_hwndSource makes later calls do nothing, and
            // any exception is swallowed, so other members check the static fields before using
            // them.
            try
            {
                if (s_hwndSource == null)
                {
                    s_parentHwnd = hWnd;
                    // A popup rather than a child window, created at zero size; SizeToContent then
                    // sizes it to the toolbar, and SetQuickAccessToolBarWndPostion places it.
                    s_hwndSource = new HwndSource(new HwndSourceParameters("QATHwndSource")
                    {
                        PositionX = 0,
                        PositionY = 0,
                        Height = 0,
                        Width = 0,
                        ParentWindow = hWnd,
                        WindowStyle = (int)(NativeMethods.WindowStyles.WS_POPUP)
                    });
                    s_hwndSource.SizeToContent = SizeToContent.WidthAndHeight;
                    s_quickAccessToolBar = new QuickAccessToolBar();

                    // Layout rounding snaps the toolbar's edges to whole device pixels.
                    s_quickAccessToolBar.UseLayoutRounding = true;

                    // Loaded sets the background and the DWM frame margins, both of which use the
                    // window handle; SizeChanged asks the frame to redraw its caption.
                    s_quickAccessToolBar.Loaded += QuickAccessToolBar_Loaded;
                    s_quickAccessToolBar.SizeChanged += new SizeChangedEventHandler(QuickAccessToolBar_SizeChanged);
                    s_hwndSource.RootVisual = s_quickAccessToolBar;

                    // Hook sees the popup's own window messages before WPF's default handling.
                    s_hwndSource.AddHook(Hook);

                    ComponentManager.QuickBar = s_quickAccessToolBar;

                    // Forces a measure and arrange now, so the toolbar has a size before it is
                    // first positioned or shown.
                    s_quickAccessToolBar.UpdateLayout();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Needs both the window and the instance made by LoadQuickAccessToolbar; it re-applies the
        /// location from the workspace settings.
        /// </summary>
        internal static void ShowQat()
        {
            if (s_hwndSource != null && s_instance != null)
            {
                s_instance.UpdateQatBarLocation();
            }
        }

        /// <summary>
        /// Every message except WM_GETDLGCODE returns zero with Handled left false, so WPF
        /// processes it as usual; this includes the minimize message after its side effects.
        /// </summary>
        static IntPtr Hook(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam, ref bool Handled)
        {
            switch (msg)
            {
                case WM_GETDLGCODE:
                    Handled = true;
                    return new IntPtr(DLGC_WANTALLKEYS);
                case WM_DALVIVO_MINIMIZERIBBON:
                    // The location is stored before being forced Above, so Application_LeaveModal
                    // can restore Below later.
                    if (wparam != IntPtr.Zero)
                    {
                        _storedLocation = ComponentManager.QuickAccessToolBarLocation;
                        if (ComponentManager.QuickAccessToolBarLocation == QuickAccessToolBarLocation.Below)
                        {
                            ComponentManager.QuickAccessToolBarLocation = QuickAccessToolBarLocation.Above;
                        }
                    }
                    // Enabled only for a zero wParam; the QuickAccessToolBar property reads the
                    // static control.
                    QuickAccessToolBar.IsEnabled = (wparam == IntPtr.Zero);
                    break;
            }
            return IntPtr.Zero;
        }

        private static void QuickAccessToolBar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.PreviousSize != e.NewSize)
            {
                // Switching the workspace changes the size of the QAT.
                // The caption should be redrawn to ensure that the ribbon tabs don't go to the middle of the caption
                AsyncUpdateCaption(NativeMethods.WinMsg.WM_DALVIVO_REDRAWRIBBON);
            }
        }

        /// <summary>
        /// Async the RedrawCaption
        /// </summary>
        internal static void AsyncUpdateCaption(NativeMethods.WinMsg winMsg, int wparm = 0)
        {
            // BeginInvoke on the calling thread's dispatcher queues the send at Send priority, so
            // the frame gets the message after the current handler returns; SendMessage then
            // blocks until the frame has processed it. Calls made one after another are delivered
            // in the order made.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                // Send a message to the MdiFrame to redraw the caption
                NativeMethods.SendMessage(s_parentHwnd, (uint)winMsg, wparm, IntPtr.Zero);
            }), System.Windows.Threading.DispatcherPriority.Send);
        }

        /// <summary>
        /// QuickAccessToolBarLocation
        /// </summary>
        /// <returns></returns>
        internal static bool IsQuickAccessToolBarBottomRibbon()
        {
            // True only for Below; Above or any other value gives false.
            if (ComponentManager.QuickAccessToolBarLocation == QuickAccessToolBarLocation.Below)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 重置QuickAccessToolBar的MaxWidth
        /// </summary>
        /// <param name="dWidth"></param>
        internal static void ResetQuickAccessToolBarMaxWidth(double dWidth)
        {
            // Does nothing unless window, instance and control all exist.
            if (s_hwndSource != null && s_instance != null && s_quickAccessToolBar != null)
            {
                // The DPI comes from a GDI+ Graphics on the popup's handle, and dividing by 96
                // gives the scale, so dWidth in device pixels becomes device-independent units:
                // 600 pixels at 144 DPI (ratio 1.5) gives a MaxWidth of 400.
                var g = System.Drawing.Graphics.FromHwnd(s_hwndSource.Handle);
                float dpiRatioX = g.DpiX / 96.0f;
                g.Dispose();
               
                double width = dWidth / dpiRatioX;

                // Assigned only when different, so an equal width triggers no new layout pass.
                if (s_quickAccessToolBar.MaxWidth!=width)
                {
                    s_quickAccessToolBar.MaxWidth = width;
                }
            }
        }


        private static void QuickAccessToolBar_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The theme's toolbar brush colour becomes the window background; with no dictionary
            // or no solid brush the background is left as it was.
            Brush background = getQATBackground();
            if (background != null)
            {
                // A SolidColorBrush prints as a #AARRGGBB string, which ColorConverter parses back
                // into the same Color.
                Color color = (Color)ColorConverter.ConvertFromString(background.ToString());
                s_hwndSource.CompositionTarget.BackgroundColor = color;
            }

            NativeMethods.MARGINS margins = new NativeMethods.MARGINS();
            // Only the top margin is set, to the caption height; the other three stay zero, so the
            // frame extends into the window at its top only.
            margins.cxTopHeight = NativeMethods.GetSystemMetrics(SM_CYCAPTION);

            //非常解决方案，QATBar的显示位置是用SetQuickAccessToolBarWndPostion和SetWindowPos设置的，总是多偏移了一半系统边缘Edge的高度
            margins = AjustForDpiSetting(margins, s_hwndSource.Handle);

            NativeMethods.DwmExtendFrameIntoClientArea(s_hwndSource.Handle, ref margins);

            // Subscribed here so the background also follows later theme changes.
            ThemeManager.Instance.ThemeChanged += new Solvania.Internal.Windows.ThemeChangedEventHandler(Instance_ThemeChanged);     
        }


        private static object GetResourceByStringKey(ResourceDictionary dict, string keyStr)
        {
            // A ComponentResourceKey entry matches when its ResourceId prints as keyStr, and the
            // first match wins; only when none matches is keyStr tried as a plain key, which gives
            // null when absent.
            foreach (var key in dict.Keys)
            {
                var keyval = key as ComponentResourceKey;
                if (keyval != null)
                {
                    if (keyval.ResourceId.ToString() == keyStr)
                    {
                        return dict[key];
                    }
                }
            }
            return dict[keyStr];
        }

        private static Brush getQATBackground()
        {
            // The current theme's toolbar resource dictionary; a missing one gives null.
            var dict = ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].QATThemeResource;

            if (dict == null)
            {
                return null;
            }

            // Only a SolidColorBrush counts; any other brush type under that key gives null, so
            // callers keep the old background.
            var brush = GetResourceByStringKey(dict, "RibbonControlBackgroundBrush") as System.Windows.Media.SolidColorBrush;
            if (brush == null)
            {
                return null;
            }

            return brush;
        }
  

        /// <summary>
        /// themeChanged的响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            // Same steps as the Loaded handler; the DWM margins are not recomputed on a theme
            // change.
            Brush background = getQATBackground();
            if (background != null)
            {
                Color color = (Color)ColorConverter.ConvertFromString(background.ToString());
                s_hwndSource.CompositionTarget.BackgroundColor = color;
            }
        }

        /// <summary>
        /// 非常解决方案，QATBar的显示位置是用SetQuickAccessToolBarWndPostion和SetWindowPos设置的，总是多偏移了一半系统边缘Edge的高度，换成非整数倍
        /// </summary>
        /// <param name="margins"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        private static NativeMethods.MARGINS AjustForDpiSetting(NativeMethods.MARGINS margins, IntPtr handle)
        {
            // Each margin is scaled by the window's DPI ratio and truncated toward zero: a
            // 23-pixel caption at 120 DPI (ratio 1.25) gives 28.75, stored as 28.
            NativeMethods.MARGINS newMargins = new NativeMethods.MARGINS();
            var g = System.Drawing.Graphics.FromHwnd(handle);
            float dpiRatioX = g.DpiX / 96.0f;
            float dpiRatioY = g.DpiY / 96.0f;
            g.Dispose();

            newMargins.cxLeftWidth = (int)(margins.cxLeftWidth * dpiRatioX);
            newMargins.cxRightWidth = (int)(margins.cxRightWidth * dpiRatioX);
            newMargins.cxTopHeight = (int)(margins.cxTopHeight * dpiRatioY);
            newMargins.cxBottomHeight = (int)(margins.cxBottomHeight * dpiRatioY);
            return newMargins;
        }

        /// <summary>
        /// Show Or Hidden the QuickAccessToolbar
        /// </summary>
        /// <param name="show"></param>
        internal static void ShowQuickAccessToolBarWnd(bool show)
        {
            // Whatever show says, the window is hidden at once; show only travels as the location
            // message's wParam (1 or 0), and what follows is left to the frame's handling of that
            // message.
            if(s_hwndSource!=null)
            {
                NativeMethods.ShowWindow(s_hwndSource.Handle, (int)NativeMethods.WindowStatus.SW_HIDE);
                // The redraw is queued before the location message, and AsyncUpdateCaption
                // delivers them in that order.
                AsyncUpdateCaption(NativeMethods.WinMsg.WM_DALVIVO_REDRAWRIBBON);
                AsyncUpdateCaption(NativeMethods.WinMsg.WM_DALVIVO_WSQATLOCATION, show == true ? 1 : 0);
            }
        }

        /// <summary>
        /// 设置QAT窗口的位置
        /// </summary>
        internal static void SetQuickAccessToolBarWndPostion()
        {
            // The offset starts at (45 + 4, 0 + 4) = (49, 4) in 96-DPI units and is scaled per
            // axis; adding 0.5 before the int cast rounds to the nearest pixel.
            Point point = new Point(0, 0);
            Size size = new Size(45, 45);
            int tabPadding = NativeMethods.GetSystemMetrics(SM_CYFRAME);

            Point ptOffsetPanel = new Point(size.Width + 4, point.Y + 4);

            // Needs the window to exist, since its handle supplies the DPI here.
            var g = System.Drawing.Graphics.FromHwnd(s_hwndSource.Handle);
            float dpiRatioX = g.DpiX / 96.0f;
            float dpiRatioY = g.DpiY / 96.0f;
            g.Dispose();
            ptOffsetPanel.X = ptOffsetPanel.X * dpiRatioX + 0.5;
            ptOffsetPanel.Y = ptOffsetPanel.Y * dpiRatioY + 0.5;

            //非常解决方案，SetQuickAccessToolBarWndPostion设置的位置总是多偏移一个边缘的高度，这里仅在缩放大于100%时调整为边缘高度的整数倍的位置
            if (dpiRatioX > 1.0)
            {
                // At 144 DPI (ratio 1.5) with an SM_CYFRAME of 4: X = 49 × 1.5 + 0.5 = 74, Y = 4 ×
                // 1.5 + 0.5 = 6.5, then Y grows by 4 / 2 + 1 = 3 to 9.5, so the window goes to
                // (74, 9); at 100% this step is skipped.
                ptOffsetPanel.Y += tabPadding/2 + 1;
            }
            if (s_hwndSource != null)
            {
                // HWND_TOP puts the window at the top of the z-order; the coordinates are screen
                // positions because the window is a popup.
                NativeMethods.SetWindowPos(s_hwndSource.Handle, (int)NativeMethods.SpecialWindowHandles.HWND_TOP, (int)ptOffsetPanel.X, (int)ptOffsetPanel.Y, 0, 0, 0);
            }
        }

        /// <summary>
        /// Initializes快速访问工具栏服务
        /// </summary>
        public static void LoadQuickAccessToolbar()
        {
            // Runs once: later calls find the instance and return, so QuickAccessToolbarLoaded is
            // raised at most once, after Initialize, with the toolbar as sender.
            if (s_instance == null)
            {
                s_instance = new QuickAccessToolbarService();
                s_instance.Initialize();

                // 判断是否有UI控件在注册这个Event
                if (QuickAccessToolbarLoaded != null)
                {
                    QuickAccessToolbarLoaded(ComponentManager.QuickAccessToolBar, new System.EventArgs());
                }
            }
        }

        private void Initialize()
        {
            // Each handler is attached once, since only the new instance runs Initialize; none of
            // them is detached anywhere.
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle += new EventHandler(Application_Idle);
            Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.DocumentCreated += new DocumentCollectionEventHandler(DocumentManager_DocumentCreated);
            Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.DocumentToBeDestroyed += new DocumentCollectionEventHandler(DocumentManager_DocumentToBeDestroyed);
            Solvania.Renvevel.ApplicationServices.Core.Application.BeginQuit += new BeginQuitEventHandler(Application_BeginQuit);
            Solvania.Renvevel.ApplicationServices.Core.Application.SystemVariableChanged += new SystemVariableChangedEventHandler(Application_SystemVariableChanged);

            CuiEventManager.Instance().LoadRibbon += new LoadRibbonEventHandler(QuickAccessToolbarService_LoadRibbon);
            (ComponentManager.QuickAccessToolBar.Items as System.Collections.ObjectModel.ObservableCollection<RibbonItem>).CollectionChanged += new NotifyCollectionChangedEventHandler(Items_CollectionChanged);
            ComponentManager.PropertyChanged += new EventHandler<PropertyChangedEventArgs>(ComponentManager_QatLocationPropertyChanged);
            Solvania.Renvevel.ApplicationServices.Core.Application.EnterModal += new EventHandler(Application_EnterModal);
            Solvania.Renvevel.ApplicationServices.Core.Application.LeaveModal += new EventHandler(Application_LeaveModal);

            // Thread messages pass through this filter before dispatch; see
            // ComponentDispatcher_ThreadFilterMessage.
            System.Windows.Interop.ComponentDispatcher.ThreadFilterMessage += new System.Windows.Interop.ThreadMessageEventHandler(ComponentDispatcher_ThreadFilterMessage);

            // Save current system variable contents
            _storedQatCuiKey = ApplicationServices.Core.Application.GetSystemVariable("WSCURRENT") as string;
            // Runs with update false, so a filled _docItemsRestored is reused, not cleared.
            ConstructQuickAccessToolBarItemsWithDoc(false);

            // Compatibility with the profile
            if (!_loaded && ComponentManager.QuickAccessToolBarUseRegConstruct)
            {
                FilterByProfile();
                _loaded = true;
            }
            // The location is applied on the next idle, not here.
            _updateCurLocation = true;
        }
        private void ComponentDispatcher_ThreadFilterMessage(ref System.Windows.Interop.MSG msg, ref bool handled)
        {
            // Only messages not yet handled and addressed to the toolbar's own HwndSource window
            // are looked at.
            if (!handled && (s_quickAccessToolBar != null))
            {
                System.Windows.Interop.HwndSource hwndSource = System.Windows.PresentationSource.FromVisual(s_quickAccessToolBar) as System.Windows.Interop.HwndSource;
                if (hwndSource != null)
                {
                    IntPtr mhandle = hwndSource.Handle;
                    if (msg.hwnd.Equals(mhandle))
                    {
                        NativeMethods.WinMsg winMsg = (NativeMethods.WinMsg)msg.message;
                        // Key-down and system key-down become a WPF KeyDown event built from the
                        // virtual key in wParam and pushed through the InputManager; handled takes
                        // its result, so a consumed key is not dispatched again.
                        if ((winMsg == NativeMethods.WinMsg.WM_KEYDOWN) || (winMsg == NativeMethods.WinMsg.WM_SYSKEYDOWN))
                        {
                            var arg = new System.Windows.Input.KeyEventArgs(
                                    System.Windows.Input.Keyboard.PrimaryDevice,
                                    hwndSource,
                                    msg.time,
                                    System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)msg.wParam))
                                    { RoutedEvent = System.Windows.UIElement.KeyDownEvent };

                            handled = System.Windows.Input.InputManager.Current.ProcessInput(arg);
                        }
                    }
                }
            }
        }

        private void Application_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            // Only WSCURRENT matters here; the switch itself waits for Application_Idle.
            if (e.Name != "WSCURRENT")
            {
                return;
            }

            string current = ApplicationServices.Core.Application.GetSystemVariable("WSCURRENT") as string;
            if (_storedQatCuiKey != current)
            {
                _updateWorksapceOnIdle = true;
            }
        }

        private void ComponentManager_QatLocationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Both property names update the window and the ribbon layout; only the Changed name
            // goes on to save the orientation in the CUI file.
            if (e.PropertyName == ComponentManager.QuickAccessToolBarLocationPropertyName ||
                e.PropertyName == ComponentManager.QuickAccessToolBarLocationChangedPropertyName)
            {
                QuickAccessToolBarLocation qatLocation = ComponentManager.QuickAccessToolBarLocation;
                Customization.QuickAccessToolbarOrientation orientation;
                // Any value other than Above is treated as Below.
                if (qatLocation == QuickAccessToolBarLocation.Above)
                {
                    ShowQuickAccessToolBarWnd(true);
                    orientation = Customization.QuickAccessToolbarOrientation.Above;
                }
                else
                {
                    ShowQuickAccessToolBarWnd(false);
                    orientation = Customization.QuickAccessToolbarOrientation.Below;
                }

                // Forces a new measure and layout of the ribbon control and resizes its palette
                // set after the move.
                RibbonServices.RibbonPaletteSet.RibbonControl.InvalidateMeasure();
                RibbonServices.RibbonPaletteSet.RibbonControl.UpdateLayout();
                RibbonServices.RibbonPaletteSet.ResizeControl();

                if (e.PropertyName != ComponentManager.QuickAccessToolBarLocationChangedPropertyName)
                {
                    return;
                }

                // update the orientation for current workspace 
                Customization.WorkspaceQuickAccessToolbar qatBar;
                // A workspace missing from _cuiWSQATs stops here; a present key with a null value
                // goes on and uses the main CUI's content.
                if (_currentQatCuiKey == null || !_cuiWSQATs.TryGetValue(_currentQatCuiKey, out qatBar))
                {
                    return;
                }

                RibbonContent content = null;
                if (qatBar == null)
                {
                    content = RibbonConstructor.Instance.GetRibbonContentByGroupName(RibbonServices.RibbonPaletteSet.MainCui.MenuGroupName);
                }
                else
                {
                    content = RibbonConstructor.Instance.GetRibbonContentByGroupName(_cuiWSQATs[_currentQatCuiKey].MenuGroup);
                }
                if (content == null)
                {
                    return;
                }

                // The CUI file is reopened from disk; every workspace in it with a non-null entry
                // in _cuiWSQATs gets the new orientation, both in the cache and in the file, and
                // the section is saved once.
                Customization.CustomizationSection custSection = new Customization.CustomizationSection(content.FileName);
                try
                {
                    foreach (Customization.Workspace wk in custSection.Workspaces)
                    {
                        if (_cuiWSQATs.ContainsKey(wk.Name) && _cuiWSQATs[wk.Name] != null)
                        {
                            _cuiWSQATs[wk.Name].Orientation = orientation;
                            wk.WorkspaceQuickAccessToolbar.Orientation = orientation;
                        }
                    }
                    custSection.Save();
                }
                catch (Solvania.Renvevel.Customization.FileSaveException)
                {
                    // Only a FileSaveException is caught; title and text depend on the location
                    // and stay empty for any value other than Above or Below.
                    string errorContent = "";
                    string errorInfo = "";

                    var resources = ComponentManager.Resources.ResStrHelper;
                    if (qatLocation == QuickAccessToolBarLocation.Above)
                    {
                        errorInfo = resources["QAT_AboveQuickAccessToolbarFail_Title"];
                        errorContent = resources["QAT_AboveQuickAccessToolbarFail_Content"];
                    }
                    else if (qatLocation == QuickAccessToolBarLocation.Below)
                    {
                        errorInfo = resources["QAT_BelowQuickAccessToolbarFail_Title"];
                        errorContent = resources["QAT_BelowQuickAccessToolbarFail_Content"];
                    }

                    System.Windows.MessageBox.Show(errorContent, errorInfo);
                }
            }
        }

        /// <summary>
        /// Converts a toolbar control into a CUI element under parent, or returns null; items with
        /// no UID are refused unless they are separators or the parent is a QuickAccessToolbar.
        /// </summary>
        private static Customization.RibbonItem CreateCustomizationRibbonElement(Customization.CustomizationElement parent, RibbonItem item)
        {
            if (string.IsNullOrEmpty(item.UID) && !(item is RibbonSeparator) && !(parent is Customization.QuickAccessToolbar))
            {
                return null;
            }

            Customization.RibbonItem custItem = null;
            // Default items, those GetNonZeroDocumentQATControl knows, become a RibbonControl for
            // a combo, with NaN widths stored as 0, or a standard item otherwise, with ElementID
            // ID_QAT_ plus the item's Name; this branch returns before the UID assignment at the
            // end.
            if (IsDefaultItem(item.Id))
            {
                if (item is RibbonCombo)
                {
                    custItem = new Customization.RibbonControl(parent)
                    {
                        Id = item.Id,
                        Text = !string.IsNullOrEmpty(item.Text) ? item.Text : null,
                        MinWidth = !Double.IsNaN(item.MinWidth) ? item.MinWidth : 0.0,
                        MaxWidth = !Double.IsNaN(item.Width) ? item.Width : 0.0,
                    };
                }
                else
                {
                    custItem = new Customization.QuickAccessToolbarStandardItem(parent);
                }

                if (custItem == null)
                {
                    return null;
                }

                custItem.Id = item.Id;
                custItem.ElementID = "ID_QAT_" + item.Name;

                return custItem;
            }

            RibbonSeparator ribbonSeparator = item as RibbonSeparator;
            if (ribbonSeparator != null)
            {
                custItem = new Customization.RibbonSeparator(parent)
                {
                    SeparatorStyle = (Customization.RibbonSeparatorStyle)RibbonContent.ConvertControlStyleToCustomizeStyle(ribbonSeparator.SeparatorStyle)
                };
            }
            else
            {
                RibbonDataBoundDropDown ribbonDataBoundDropDown = item as RibbonDataBoundDropDown;
                RibbonSplitButton splitButton = item as RibbonSplitButton;
                // Data-bound drop-downs keep their Id and fall back to it for Text.
                if (ribbonDataBoundDropDown != null)
                {
                    custItem = new Customization.RibbonDataBoundDropDown(parent)
                    {
                        Id = ribbonDataBoundDropDown.Id,
                        Text = !string.IsNullOrEmpty(ribbonDataBoundDropDown.Text) ? ribbonDataBoundDropDown.Text : ribbonDataBoundDropDown.Id,
                        ListStyle = (Customization.RibbonSplitButtonListStyle)RibbonContent.ConvertControlStyleToCustomizeStyle(ribbonDataBoundDropDown.ListStyle),
                    };
                }
                else if (splitButton != null)
                {
                    // Split buttons get the fixed Id AcRibbonSplitButton and copy their separator
                    // and command-button sub-items; sub-items of other types are dropped.
                    custItem = new Customization.RibbonSplitButton(parent)
                    {
                        Id = "AcRibbonSplitButton",
                        Text = splitButton.Text,
                        Behavior = (Customization.RibbonSplitButtonBehavior)splitButton.Behavior,
                        ListStyle = (Customization.RibbonSplitButtonListStyle)RibbonContent.ConvertControlStyleToCustomizeStyle(splitButton.ListStyle),
                    };

                    foreach (RibbonItem subItem in splitButton.Items)
                    {
                        RibbonSeparator separator = subItem as RibbonSeparator;
                        if (separator != null)
                        {
                            Customization.RibbonSeparator custSeparator = new Customization.RibbonSeparator(parent)
                            {
                                SeparatorStyle = (Customization.RibbonSeparatorStyle)RibbonContent.ConvertControlStyleToCustomizeStyle(separator.SeparatorStyle),
                            };
                            if (custItem != null)
                            {
                                (custItem as Customization.RibbonSplitButton).Items.Add(custSeparator);
                            }
                        }

                        RibbonCommandButton button = subItem as RibbonCommandButton;
                        if (button != null)
                        {
                            // A command button whose Id equals its macro id, ignoring case, gets
                            // the fixed Id AcRibbonCommandButton; a non-null Name then replaces
                            // its Text.
                            Customization.RibbonCommandButton custButton = new Customization.RibbonCommandButton(custItem)
                            {
                                Text = button.Text,
                                MacroID = button.MenuMacroId,
                                Id = string.Compare(button.Id, button.MenuMacroId, true) != 0 ? button.Id : "AcRibbonCommandButton"
                            };
                            if (custButton != null)
                            {
                                if (button.Name != null)
                                {
                                    custButton.Text = button.Name;
                                }
                                Customization.RibbonSplitButton split = custItem as Customization.RibbonSplitButton;
                                if (split != null)
                                {
                                    split.Items.Add(custButton);
                                }
                            }
                        }
                    }
                }
                else
                {
                    RibbonCommandButton ribbonCommandButton = item as RibbonCommandButton;
                    RibbonToggleButton ribbonToggleButton = item as RibbonToggleButton;
                    RibbonButton ribbonButton = item as RibbonButton;
                    RibbonCombo ribbonCombo = item as RibbonCombo;
                    // Checked in this order, so an item passing more than one of these casts takes
                    // the first matching branch; any other type leaves custItem null.
                    if (ribbonCommandButton != null)
                    {
                        custItem = new Customization.RibbonCommandButton(parent)
                        {
                            Text = ribbonCommandButton.Text,
                            MacroID = ribbonCommandButton.MenuMacroId,
                            Id = string.Compare(ribbonCommandButton.Id, ribbonCommandButton.MenuMacroId, true) != 0 ? ribbonCommandButton.Id : "AcRibbonCommandButton"
                        };
                    }
                    else if (ribbonToggleButton != null)
                    {
                        custItem = new Customization.RibbonToggleButton(parent)
                        {
                            Id = ribbonToggleButton.Id,
                            Text = !string.IsNullOrEmpty(ribbonToggleButton.Text) ? ribbonToggleButton.Text : ribbonToggleButton.Id,
                        };
                    }
                    else if (ribbonButton != null)
                    {

                        custItem = new Customization.RibbonButton(parent)
                        {
                            Id = ribbonButton.Id,
                            Text = !string.IsNullOrEmpty(ribbonButton.Text) ? ribbonButton.Text : ribbonButton.Id,
                        };
                    }
                    else if (ribbonCombo != null)
                    {
                        custItem = new Customization.RibbonControl(parent)
                        {
                            Id = ribbonCombo.Id,
                            Text = !string.IsNullOrEmpty(ribbonCombo.Text) ? ribbonCombo.Text : null,
                            MinWidth = !Double.IsNaN(ribbonCombo.MinWidth) ? ribbonCombo.MinWidth : 0.0,
                            MaxWidth = !Double.IsNaN(ribbonCombo.Width) ? ribbonCombo.Width : 0.0,
                        };
                    }
                }
            }

            if (custItem != null)
            {
                // The new ElementID becomes the control's UID, linking it to its CUI element for
                // later UID comparisons and profile hashing.
                item.UID = custItem.ElementID;
            }

            return custItem;
        }

        /// <summary>
        /// Scans the main CUI's toolbars for ElementIDs of the form QATU_ plus digits and returns
        /// the next number, padded to the digit count of the last match (4 when none): QATU_0007
        /// and QATU_0012 give QATU_0013; no match gives QATU_0001.
        /// </summary>
        private string GenerateQATElementID()
        {
            int iRet = 0;
            int nGenerateIDDigitals = 4;
            //获取UIID值
            //只需要针对GscadAcMain.cuix
            foreach (var qat in RibbonConstructor.Instance.GetRibbonContentByGroupName(RibbonServices.RibbonPaletteSet.MainCui.MenuGroupName).QuickAccessToolbars)
            {
                string strID = qat.ElementID;
                if (!string.IsNullOrEmpty(strID))
                {
                    // The greedy (.*_) takes everything up to the last underscore, so X_QATU_5 has
                    // the prefix X_QATU_ and is skipped.
                    System.Text.RegularExpressions.Match matchPrefix = System.Text.RegularExpressions.Regex.Match(strID, @"(.*_)(\d+)$");
                    if (matchPrefix.Success)
                    {
                        string strPrefix = matchPrefix.Groups[1].Value;
                        string strNum = matchPrefix.Groups[2].Value;
                        if (string.Compare(strPrefix, "QATU_") == 0)
                        {
                            //记录位数保持一致
                            nGenerateIDDigitals = strNum.Length;

                            // int.Parse throws OverflowException for a digit run beyond int's
                            // range, and the exception leaves this method.
                            int curMaxInt = int.Parse(strNum);
                            iRet = (iRet < curMaxInt) ? curMaxInt : iRet;
                        }
                    }
                }
            }

            // A maximum of 0, as from QATU_0000 alone, also restarts at 1.
            iRet = (iRet != 0) ? (++iRet): 1;
            string formatStr = iRet.ToString(new string('0', nGenerateIDDigitals));
            return "QATU_" + formatStr;
        }

        /// <summary>
        /// Handles the first addition in a workspace with no toolbar of its own: builds a new CUI
        /// toolbar in the main CUI, adds the item, and binds the toolbar to the workspace; for any
        /// action but Add, custSection stays null.
        /// </summary>
        private void CreateNewQATConfig(object sender, NotifyCollectionChangedEventArgs e, out Customization.CustomizationSection custSection)
        {
            custSection = null;
            if (e.Action != NotifyCollectionChangedAction.Add)
            {
                return;
            }

            //新建Qat时缺省仅生成Main的Qat,之后添加的快捷菜单均添加至Main菜单
            RibbonContent content = RibbonConstructor.Instance.GetRibbonContentByGroupName(RibbonServices.RibbonPaletteSet.MainCui.MenuGroupName);
            // The last workspace in the main CUI with the current name supplies the section; with
            // none, nothing is created.
            foreach (var workspace in content.Woksapces)
            {
                if (workspace.Name == _currentQatCuiKey)
                {
                    custSection = workspace.Parent;
                }
            }
            if (custSection == null)
            {
                return;
            }

            // Named from the workspace name followed by the localized QAT_Customize_Title text.
            Customization.QuickAccessToolbar custQATS = new Customization.QuickAccessToolbar(custSection.MenuGroup)
            {
                ElementID = GenerateQATElementID(),
                Name = _currentQatCuiKey + " " + ComponentManager.Resources.ResStrHelper["QAT_Customize_Title"],
            };

            // Only the first new item is converted; if conversion fails the method returns with
            // custSection already set.
            Customization.RibbonItem custItem = CreateCustomizationRibbonElement(custQATS, (RibbonItem)e.NewItems[0]);
            if (custItem == null)
            {
                return;
            }
            custQATS.RibbonItems.Add(custItem);

            //CUI编辑器会弹出对话框，需要使用要使命令同步
            CuiService.Instance.QatService.SynQATCuiData(custSection.MenuGroup.Name, e.NewStartingIndex, true, custItem);

            // Registered under its new ElementID so later lookups by id find it.
            content.QuickAccessToolbarsDic[custQATS.ElementID] = custQATS;

            //绑定起来
            foreach (var wk in custSection.Workspaces)
            {
                if (wk.Name == _currentQatCuiKey)
                {
                    // The constructor's side effect binds the toolbar to the workspace, and the
                    // object itself is not kept; the workspace is then marked modified.
                    new Solvania.Renvevel.Customization.WorkspaceQuickAccessToolbar(wk, custQATS);
                    wk.SetIsModified();
                    return;
                }
            }
        }

        #region for dynamicly update when workspace was created

        internal static void DeleteWorkspaceQatData(string strParam)
        {
            // strParam must not be null, since its Length is read; an empty name or an unknown
            // workspace does nothing.
            if (s_instance != null && strParam.Length > 0)
            {
                if (s_instance._cuiWSQATs != null && s_instance._cuiWSQATs.ContainsKey(strParam))
                {
                    s_instance._cuiWSQATs.Remove(strParam);
                }
            }
        }

        internal static void RenameWorkspaceQatData(string strParam)
        {
            if (s_instance != null && strParam.Length > 0)
            {
                // Expects the old and new names joined by a comma; text without a comma throws
                // IndexOutOfRangeException. The entry is copied to the new name and the old name
                // stays in the map.
                string[] Names = strParam.Split(',');
                string strOldName = Names[0];
                string strNewName = Names[1];

                if (s_instance._cuiWSQATs != null )
                {
                    Customization.WorkspaceQuickAccessToolbar WorkspaceData;
                    if (s_instance._cuiWSQATs.TryGetValue(strOldName, out WorkspaceData))
                    {
                        s_instance._cuiWSQATs[strNewName] = WorkspaceData;
                    }
                }
            }
        }

        internal static void InitializeWorkspaceQatData(string strCuiFilePath)
        {
            // Reads the given CUI file as main, so its workspaces are recorded too; does nothing
            // before LoadQuickAccessToolbar.
            if (s_instance != null )
            {
                s_instance.InitializeDocuementQuickAccessToolBarItems(strCuiFilePath, true);
            }
        }

        internal static void ClearQatData()
        {
            // Reads s_instance without a null test, so LoadQuickAccessToolbar must have run first.
            if (s_instance._controlQATs != null)
            {
                s_instance._controlQATs.Clear();
            }

            if (s_instance._cuiWSQATs != null)
            {
                s_instance._cuiWSQATs.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Mirrors one add or remove on the toolbar into the current workspace's CUI toolbar; the
        /// caller ensures _currentQatCuiKey has a non-null entry, whose menu group selects the
        /// RibbonContent.
        /// </summary>
        private void UpdateQATConfig(object sender, NotifyCollectionChangedEventArgs e, out Customization.CustomizationSection custSection)
        {
            custSection = null;

            RibbonContent content = RibbonConstructor.Instance.GetRibbonContentByGroupName(_cuiWSQATs[_currentQatCuiKey].MenuGroup);
            if (content == null)
            {
                return;
            }
            // As in CreateNewQATConfig, the last matching workspace supplies the section.
            foreach (var workspace in content.Woksapces)
            {
                if (workspace.Name == _currentQatCuiKey)
                {
                    custSection = workspace.Parent;
                }
            }
            if (custSection == null)
            {
                return;
            }

            Customization.QuickAccessToolbar custQATS = null;
            Customization.RibbonItem custItem = null;

            foreach (Customization.QuickAccessToolbar qats in custSection.MenuGroup.QuickAccessToolbars)
            {
                // _currentQatControlsKey is either the dotted or the bare key, so matching by
                // suffix finds the toolbar both ways.
                if (_currentQatControlsKey.EndsWith(qats.ElementID))
                {
                    custQATS = qats;
                    break;
                }
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems == null || e.NewItems.Count <= 0 || e.NewItems[0] == null)
                    {
                        break;
                    }

                    custItem = CreateCustomizationRibbonElement(custQATS, (RibbonItem)e.NewItems[0]);
                    if (custItem == null)
                    {
                        break;
                    }
                    // An in-range index inserts at the same position as on the toolbar; any other
                    // index, -1 included, appends, and SynQATCuiData gets the event's own index in
                    // both cases.
                    if (e.NewStartingIndex >= 0 && e.NewStartingIndex < custQATS.RibbonItems.Count)
                    {
                        custQATS.RibbonItems.Insert(e.NewStartingIndex, custItem);
                        CuiService.Instance.QatService.SynQATCuiData(custSection.MenuGroup.Name, e.NewStartingIndex, true, custItem);
                    }
                    else
                    {
                        custQATS.RibbonItems.Add(custItem);
                        CuiService.Instance.QatService.SynQATCuiData(custSection.MenuGroup.Name, e.NewStartingIndex, true, custItem);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removal goes by position, which relies on the toolbar's order matching the
                    // CUI list; an out-of-range index removes nothing.
                    if (e.OldStartingIndex >= 0 && e.OldStartingIndex < custQATS.RibbonItems.Count)
                    {
                        custItem = custQATS.RibbonItems[e.OldStartingIndex];
                        if (custItem != null)
                        {
                            custQATS.RibbonItems.Remove(custItem);
                            CuiService.Instance.QatService.SynQATCuiData(custSection.MenuGroup.Name, e.OldStartingIndex, false, custItem);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 在Menu中点击add to QuickBar目前只添加了RIbbonItem,但如果同步写Qat的*.gscuix文件应该也可以，这里在Menu中点击add to QuickBar会通过这个响应去同步Cuix文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Rebuilds turn _saveQatCui off, so only changes made while it is on, such as a user
            // adding a command from a menu, reach the file.
            if (!_saveQatCui)
            {
                return;
            }

            // Replace, Move and Reset are ignored.
            if (e.Action != NotifyCollectionChangedAction.Add && e.Action != NotifyCollectionChangedAction.Remove)
            {
                return;
            }

            Customization.WorkspaceQuickAccessToolbar WSQatConfig;
            // A workspace absent from _cuiWSQATs is not saved; one present with a null value has
            // no toolbar yet, so one is created.
            if (_currentQatCuiKey == null || !_cuiWSQATs.TryGetValue(_currentQatCuiKey, out WSQatConfig))
            {
                return;
            }

            try
            {
                Customization.CustomizationSection custSection = null;
                if (WSQatConfig == null)
                {
                    CreateNewQATConfig(sender, e, out custSection);
                }
                else
                {
                    UpdateQATConfig(sender, e, out custSection);
                }

                if (custSection == null)
                {
                    return;
                }

                // Flags the menu group's toolbar collection as modified, then writes the file.
                custSection.MenuGroup.SetModifiedItems(Customization.MenuGroup.ItemsCollection.QuickAccessToobars);
                custSection.Save();

                // First Add QAT into the cuix. So needed update the workspaceQuickAccessToolbar
                if (WSQatConfig == null)
                {
                    // After the first toolbar is created, the workspace map is refreshed on idle
                    // and the frame is sent WM_DALVIVO_CREATEQATBAR.
                    _updateWorksapceOnIdle = true;
                    AsyncUpdateCaption(NativeMethods.WinMsg.WM_DALVIVO_CREATEQATBAR);
                }
            }
            catch (Solvania.Renvevel.Customization.FileSaveException)
            {
                // Only save failures are caught, reported with Add or Remove text; the text stays
                // empty for other actions.
                string errorContent = "";
                string errorInfo = "";
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    errorInfo = ComponentManager.Resources.ResStrHelper["QAT_AddItemFail_Title"];
                    errorContent = ComponentManager.Resources.ResStrHelper["QAT_AddItemFail_Content"];
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    errorInfo = ComponentManager.Resources.ResStrHelper["QAT_RemoveItemFail_Title"];
                    errorContent = ComponentManager.Resources.ResStrHelper["QAT_RemoveItemFail_Content"];
                }

                System.Windows.MessageBox.Show(errorContent, errorInfo);
            }
        }

        internal void UpdateQatBarLocation()
        {
            // With no workspace entries the toolbar goes Above; otherwise the first non-null entry
            // in the dictionary's enumeration decides, not necessarily the current workspace, and
            // if every entry is null nothing changes.
            if (_cuiWSQATs.Count == 0)
            {
                ShowQuickAccessToolBarWnd(true);
                ComponentManager.QuickAccessToolBarLocation = QuickAccessToolBarLocation.Above;
                return;
            }

            foreach (var wk in _cuiWSQATs)
            {
                if (wk.Value != null)
                {
                    if (wk.Value.Orientation == Customization.QuickAccessToolbarOrientation.Above)
                    {
                        ShowQuickAccessToolBarWnd(true);
                        ComponentManager.QuickAccessToolBarLocation = QuickAccessToolBarLocation.Above;
                    }
                    else
                    {
                        ShowQuickAccessToolBarWnd(false);
                        ComponentManager.QuickAccessToolBarLocation = QuickAccessToolBarLocation.Below;
                    }
                    return;
                }
            }
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Three deferred jobs run in this order: a rebuild after a CUI load, a one-time
            // location update, and the reaction to a workspace switch.
            if (_loadRibbonOnIdle)
            {
                _loadRibbonOnIdle = false;

                // Updates the quick access tool bar when a UI file is loaded
                if (ComponentManager.QuickAccessToolBarUseRegConstruct)
                {
                    // In profile mode the current items are saved first, then rebuilt from the CUI
                    // and filtered again, so the visibility choices are carried over the reload.
                    SaveToProfile();
                    ConstructQuickAccessToolBarItemsWithDoc(true);
                    FilterByProfile();
                }
                else
                {
                    // Without profile mode the rebuild follows the drawing state: with-drawing
                    // items when any document is open, the no-drawing set otherwise; both clear
                    // their cache first.
                    if (Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.Count > 0)
                    {
                        ConstructQuickAccessToolBarItemsWithDoc(true);
                    }
                    else
                    {
                        ConstructQuickAccessToolBarItemsNoDoc(true);
                    }
                }

                _storedQatCuiKey = _currentQatCuiKey;
            }

            //程序初始化时会出来一次，保证QAT正确显示
            if(_updateCurLocation)
            {
                _updateCurLocation = false;
                UpdateQatBarLocation();
            }

            if (_updateWorksapceOnIdle)
            {
                _updateWorksapceOnIdle = false;

                // WSCURRENT is read again because the flag only says that the name changed.
                _currentQatCuiKey = ApplicationServices.Core.Application.GetSystemVariable("WSCURRENT") as string;

                // Updates the quick access tool bar when workspace was changed
                Customization.WorkspaceQuickAccessToolbar curWSQAT;
                Customization.WorkspaceQuickAccessToolbar storedWSQAT;
                // Rebuilds only if both names have entries and their toolbar keys (menu group,
                // dot, toolbar id) differ, or both workspaces lack a toolbar; two workspaces
                // sharing one toolbar keep the current items, and a missing entry skips the
                // rebuild while the stored name still moves on.
                if (_currentQatCuiKey != null && _storedQatCuiKey != null && _cuiWSQATs.TryGetValue(_currentQatCuiKey, out curWSQAT) && _cuiWSQATs.TryGetValue(_storedQatCuiKey, out storedWSQAT))
                {
                    string curToolbarId = curWSQAT == null ? null : curWSQAT.MenuGroup + "." + curWSQAT.ToolbarId;
                    string storedToolbarId = storedWSQAT == null ? null : storedWSQAT.MenuGroup + "." + storedWSQAT.ToolbarId;

                    if (curToolbarId != storedToolbarId || 
                       (string.IsNullOrEmpty(curToolbarId) && string.IsNullOrEmpty(storedToolbarId)))
                    {
                        ConstructQuickAccessToolBarItemsWithDoc(true);
                    }
                }

                _storedQatCuiKey = _currentQatCuiKey;                
            }   
        }

        private void QuickAccessToolbarService_LoadRibbon(object sender, CuiLoadEventArgs e)
        {
            // Updates the quick access tool bar when a UI file is loaded
            if (ComponentManager.Ribbon != null)
            {
                // Only sets the flag, so Application_Idle rebuilds once however many load events
                // came before it.
                _loadRibbonOnIdle = true;
            }            
        }

        private void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            // A count of 1 inside DocumentCreated is the first drawing after none, and only then
            // does this handler switch to the with-drawing items; the cache is not cleared.
            if (Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.Count == 1)
            {
                ConstructQuickAccessToolBarItemsWithDoc(false);

                if (!_loaded && ComponentManager.QuickAccessToolBarUseRegConstruct)
                {
                    FilterByProfile();
                    _loaded = true;
                }

                ComponentManager.QuickAccessToolBar.HasMinimizeRibbonCommand = true;
            }
        }

        private void DocumentManager_DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // A count of 1 before destruction means the last drawing is closing: the current items
            // are copied into _docItemsRestored, defaults missing by Id are appended hidden, and
            // the toolbar switches to the no-drawing set.
            if (Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.Count == 1)
            {
                _docItemsRestored.CopyFrom(ComponentManager.QuickAccessToolBar.Items);

                foreach(var item in RibbonContent.NonZeroDocQAT.Cast<RibbonItem>().Where(item => !ComponentManager.QuickAccessToolBar.Items.Any(itemed => item.Id == itemed.Id)).ToList())
                {
                    item.IsVisible = false;
                    _docItemsRestored.Add(item);
                }

                ConstructQuickAccessToolBarItemsNoDoc(false);
                ComponentManager.QuickAccessToolBar.HasMinimizeRibbonCommand = false;
            }
        }

        private void Application_BeginQuit(object sender, BeginQuitEventArgs e)
        {
            if (ComponentManager.QuickAccessToolBarUseRegConstruct)
            {
                SaveToProfile();
            }
        }

        private void Application_EnterModal(object sender, EventArgs e)
        {
            // The toolbar stays disabled for the whole modal period.
            QuickAccessToolBar.IsEnabled = false;
        }
        private void Application_LeaveModal(object sender, EventArgs e)
        {
            // A Below location saved when the minimize message arrived is put back here, with the
            // toolbar source made visible, and the store resets to Above so it is restored only
            // once.
            if (_storedLocation == QuickAccessToolBarLocation.Below)
            {
                ComponentManager.QuickAccessToolBarLocation = _storedLocation;
                ComponentManager.QuickBar.Source.IsVisible = true;
                _storedLocation = QuickAccessToolBarLocation.Above;
            }
            QuickAccessToolBar.IsEnabled = true;
        }

        private void SaveToProfile()
        {
            // Saves one int per visible item: the hash of its UID, or of its Id when UID is null,
            // or its list index when that is empty; with no drawing open the cached with-drawing
            // items are saved instead of the toolbar.
            RibbonItemCollection curItems;
            if (Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.Count > 0)
            {
                curItems = ComponentManager.QuickAccessToolBar.Items;
            }
            else
            {
                curItems = _docItemsRestored;
            }
            List<int> qatCommands = new List<int>();
            foreach (RibbonItem item in curItems)
            {
                if (!item.IsVisible)
                {
                    continue;
                }
                string id = (item.UID != null) ? item.UID : item.Id;
                if (!string.IsNullOrEmpty(id))
                {
                    int hashCode = id.GetHashCode();
                    qatCommands.Add(hashCode);
                }
                else
                {
                    // Indexes share the int space with hashes; FilterByProfile reads a value from
                    // 0 to 9999 that matches nothing else as a separator position, so a saved 3
                    // becomes a separator added at index 3.
                    qatCommands.Add(curItems.IndexOf(item));
                }
            }

            WriteProfie(qatCommands);
        }
        private void FilterByProfile()
        {
            //registry compatibility with the profile
            string custFile = RibbonInterface.Instance.GetMainMenuGroupPathConfig();
            // A missing main CUI path, an unreadable file or an unknown menu group ends the replay
            // with no change.
            if (string.IsNullOrEmpty(custFile))
            {
                return;
            }

            Solvania.Renvevel.Customization.CustomizationSection custSection = null;
            try
            {
                //主菜单使用的是相对路径，但是Diesel和工程样板里仍然有绝对路径，这里统一读取
                var strCuiPath= RibbonInterface.Instance.ReadCustFile(custFile);

                //经过转义后从Diesel字符串返回C#的字符串固定为"\\"，还按照"\"分析XML会出错
                strCuiPath = strCuiPath.Replace('/', '\\');

                custSection = new Customization.CustomizationSection(strCuiPath);
            }
            catch (System.Exception)
            {
                custSection = null;
            }

            if (custSection == null)
            {
                return;
            }

            RibbonContent content = RibbonConstructor.Instance.GetRibbonContentByGroupName(custSection.MenuGroupName);
            if (content == null)
            {
                return;
            }
            foreach (int iter in ReadProfile())
            {
                // The number's decimal text is the element id searched for; a match shows the
                // existing control with that UID, or creates one from the CUI.
                Customization.CustomizationElement element = custSection.LookupElement(iter.ToString());
                if (element != null)
                {
                    Customization.RibbonItem cuiItem = element as Customization.RibbonItem;
                    RibbonItem ribbonItem = ComponentManager.QuickAccessToolBar.Items.FirstOrDefault(item => item.UID == cuiItem.ElementID);
                    if (ribbonItem != null)
                    {
                        ribbonItem.IsVisible = true;
                    }
                    else
                    {
                        // creates the ribbon item
                        ribbonItem = RibbonConstructor.Instance.CreateRibbonItem(content, cuiItem);
                        if (ribbonItem != null)
                        {
                            // clones a new control to support multiple instances
                            if (!_docItemsRestored.Contains(ribbonItem))
                            {
                                RibbonItem newItem = ribbonItem.Clone();
                                newItem.ShowText = false;
                                newItem.Size = RibbonItemSize.Standard;
                                ComponentManager.QuickAccessToolBar.Items.Add(newItem);
                            }
                        }
                    }
                }
                else if (_standardItemsIdHashCodeList.Keys.Contains(iter))
                {
                    // Standard items saved by hash are made visible again.
                    _standardItemsIdHashCodeList[iter].IsVisible = true;
                }
                else
                {
                    // Any other value from 0 to 9999 is read as a separator position; values
                    // outside that range are dropped.
                    if ((iter >= 0) && (iter <= 9999))
                    {
                        ComponentManager.QuickAccessToolBar.AddSeparatorAtIndex(iter);
                    }
                }
            }
        }
        private List<int> ReadProfile()
        {
            // Profile data is read and written for the main frame window.
            return RibbonInterface.Instance.ReadQuickAccessToolBarItemsReg(s_parentHwnd);
        }
        private bool WriteProfie(List<int> qatCommands)
        {
            return RibbonInterface.Instance.WriteQuickAccessToolBarItemsReg(s_parentHwnd, qatCommands);
        }

        internal void RebuildQuickAccessToolBarItemsWithNoMainCui(RibbonItemCollection curItems)
        {
            // Used when no ribbon menu group is loaded: only curItems with one of the six fixed
            // ids are placed, as standard items, and the customize command is hidden.
            ComponentManager.QuickAccessToolBar.Items.Clear();
            ComponentManager.QuickAccessToolBar.CustomizeVisibilityItems.Clear();
            ComponentManager.QuickAccessToolBar.DefaultCommands = QuickAccessStandardCommands.None;

            if (_NoMainCuiItemIds.Count == 0)
            {
                _NoMainCuiItemIds.Add("AcQATNew");
                _NoMainCuiItemIds.Add("AcQATOpen");
                _NoMainCuiItemIds.Add("AcQATSave");
                _NoMainCuiItemIds.Add("AcQATSaveAs");
                _NoMainCuiItemIds.Add("AcQATSaveAll");
                _NoMainCuiItemIds.Add("AcQATPlot");
            }

            // Write-back is off while filling, so these additions do not reach a CUI file.
            _saveQatCui = false;
            foreach (var item in curItems)
            {
                string id = item.Id;
                if (!String.IsNullOrEmpty(id) && _NoMainCuiItemIds.Contains(id))
                {
                    ComponentManager.QuickAccessToolBar.AddStandardItem(item);// Status = 1, StandardItem;
                }
            }
            _saveQatCui = true;

            InitCustomizeCommands();
            ComponentManager.QuickAccessToolBar.HasCustomizeCommand = false;
            ComponentManager.QuickAccessToolBar.HasMinimizeRibbonCommand = true;
        }

        private void ConstructQuickAccessToolBarItemsWithDoc(bool update = false)
        {
            // update clears the with-drawing cache first so the rebuild reads the CUI again;
            // without it a filled cache is reused. With no ribbon menu group the fixed command set
            // is used and the cache is not cleared.
            RibbonItemCollection curItems = _docItemsRestored;
            if (RibbonConstructor.Instance.RibbonMenuGroup.Count > 0)
            {
                if (update)
                {
                    curItems.Clear();
                }
                RebuildQuickAccessToolBarItemsWithDoc(curItems);
            }
            else
            {
                RebuildQuickAccessToolBarItemsWithNoMainCui(curItems);
            }
        }

        private void ConstructQuickAccessToolBarItemsNoDoc(bool update = false)
        {
            RibbonItemCollection curItems = _noDocItemsRestored;
            // update clears the no-drawing cache so it is refilled from ZeroDocQAT.
            if (update)
            {
                curItems.Clear();
            }
            RebuildQuickAccessToolBarItemsNoDoc(curItems);
        }

        private void RebuildQuickAccessToolBarItemsWithDoc(RibbonItemCollection curItems)
        {
            // Clears the toolbar and its customize list and drops the default commands before the
            // items are added again.
            ComponentManager.QuickAccessToolBar.Items.Clear();
            ComponentManager.QuickAccessToolBar.CustomizeVisibilityItems.Clear();
            ComponentManager.QuickAccessToolBar.DefaultCommands = QuickAccessStandardCommands.None;

            // Only an empty cache is refilled: in profile mode from the main CUI file and its
            // partial files, otherwise from the ribbon content already loaded.
            if (curItems.Count == 0)
            {
                if (ComponentManager.QuickAccessToolBarUseRegConstruct)
                {
                    string custFile = RibbonInterface.Instance.GetMainMenuGroupPathConfig();
                    if (string.IsNullOrEmpty(custFile))
                    {
                        return;
                    }

                    InitializeDocuementQuickAccessToolBarItems(custFile, true);
                    
                    foreach (var strKeyQatControlsKey in _controlQATs.Keys)
                    {
                        if (_controlQATs[strKeyQatControlsKey] == null)
                        {
                            _controlQATs.Remove(strKeyQatControlsKey);
                        }
                    }

                    // Fills _docItemsRestored from the current workspace's toolbar as read from
                    // the files.
                    CreateCurWorkspaceQuickAccessToolBarItems();
                }
                else
                {
                    InitializeCustomizeMenuList();
                    InitializeDocumentActivatedItems();

                    foreach (var strKeyQatControlsKey in _controlQATs.Keys)
                    {
                        if (_controlQATs[strKeyQatControlsKey] == null)
                        {
                            _controlQATs.Remove(strKeyQatControlsKey);
                        }
                    }

                    // Fills _docItemsRestored from the current workspace's toolbar in the loaded
                    // ribbon content.
                    ApplyItemsForCurrentWorkspace();
                }
            }

            _saveQatCui = false;
            foreach (var item in curItems)
            {
                // Items listed as standard, separators aside, go through the standard-item calls,
                // hidden ones only joining the customize menu and visible ones also showing; every
                // other item is added directly.
                if (_standardItems.Contains(item.Id) && !((item is RibbonSeparator)))
                {
                    if (!item.IsVisible)
                    {
                        ComponentManager.QuickAccessToolBar.AddStandardItemOnly(item);//Status = 0, Hiden;
                    }
                    else
                    {
                        ComponentManager.QuickAccessToolBar.AddStandardItem(item);// Status = 1, StandardItem;
                    }
                }
                else
                {
                    ComponentManager.QuickAccessToolBar.Items.Add(item);
                }
            }
            _saveQatCui = true;

            InitCustomizeCommands();
            // The customize command is offered only in the with-drawing state.
            ComponentManager.QuickAccessToolBar.HasCustomizeCommand = true;
            ComponentManager.QuickAccessToolBar.HasMinimizeRibbonCommand = true;
        }
        private void RebuildQuickAccessToolBarItemsNoDoc(RibbonItemCollection curItems)
        {
            ComponentManager.QuickAccessToolBar.Items.Clear();
            ComponentManager.QuickAccessToolBar.CustomizeVisibilityItems.Clear();
            ComponentManager.QuickAccessToolBar.DefaultCommands = QuickAccessStandardCommands.None;

            // An empty no-drawing cache is filled from ZeroDocQAT; every cached item is then added
            // as a standard item, and customize is hidden.
            if (curItems.Count == 0)
            {
                foreach (var ribbonItem in RibbonContent.ZeroDocQAT)
                {
                    curItems.Add(ribbonItem);
                }
            }

            _saveQatCui = false;
            foreach (var item in curItems)
            {
                ComponentManager.QuickAccessToolBar.AddStandardItem(item);// Status = 1, StandardItem;
            }
            _saveQatCui = true;

            InitCustomizeCommands();
            ComponentManager.QuickAccessToolBar.HasCustomizeCommand = false;
            ComponentManager.QuickAccessToolBar.HasMinimizeRibbonCommand = true;
        }


        private void InitializeCustomizeMenuList()
        {
            // Hides every default with-drawing control; ids are recorded as standard only when the
            // list was empty on entry.
            bool initList = false;
            if (_standardItems.Count == 0)
            {
                initList = true;
            }

            foreach (var item in RibbonContent.NonZeroDocQAT)
            {
                item.IsVisible = false;
                //Do not change to _standardItems.AddRange(items) which will add each item twice
                if (initList && !_standardItems.Contains(item.Id))
                {
                    _standardItems.Add(item.Id);
                }
            }
        }

        private void CreateCurWorkspaceQuickAccessToolBarItems()
        {
            // Builds _docItemsRestored from the current workspace's CUI toolbar in profile mode;
            // an early return leaves both standard lists empty and the cache untouched.
            _standardItems.Clear();
            _standardItemsIdHashCodeList.Clear();

            string currentWorkspaceName = (string)(ApplicationServices.Core.Application.GetSystemVariable("WSCURRENT"));
            if (string.IsNullOrEmpty(currentWorkspaceName))
            {
                return;
            }
            if (_cuiWSQATs == null || _cuiWSQATs.Count <= 0)
            {
                return;
            }

            Customization.WorkspaceQuickAccessToolbar QATbar;
            if (!_cuiWSQATs.TryGetValue(currentWorkspaceName, out QATbar))
            {
                return;
            }

            if( QATbar  == null)
            {
                return;
            }

            _currentQatCuiKey = currentWorkspaceName;

            string toolbarId;
            // The key is dotted only when MenuGroup is empty, the same rule the CUI-file reader
            // applies when storing collections.
            if (string.IsNullOrEmpty(QATbar.MenuGroup))
            {
                toolbarId = QATbar.MenuGroup + "." + QATbar.ToolbarId;
            }
            else
            {
                toolbarId = QATbar.ToolbarId;
            }

            RibbonItemCollection ribbonItemCollection;
            _controlQATs.TryGetValue(toolbarId, out ribbonItemCollection);
            if (ribbonItemCollection == null)
            {
                return;
            }

            _currentQatControlsKey = toolbarId;

            // Both lists were cleared above, so this always runs: every default control is hidden
            // and recorded by Id and by the hash of its Id.
            if (_standardItems.Count == 0)
            {
                foreach (var item in RibbonContent.NonZeroDocQAT)
                {
                    item.IsVisible = false;
                    if (!_standardItems.Contains(item.Id))
                    {
                        _standardItems.Add(item.Id);
                        _standardItemsIdHashCodeList.Add(item.Id.GetHashCode(), item);
                    }
                }
            }

            // The workspace's controls come first, then defaults absent by Id, hidden, so they can
            // still be shown from the customize menu.
            _docItemsRestored.CopyFrom(ribbonItemCollection);


            //1、首先需要保证非0文件QAT中的按钮在工具栏出现，如果没有则需要将其添加到_docItemsRestored后面
            foreach (var item in RibbonContent.NonZeroDocQAT.Cast<RibbonItem>().Where(item => !ribbonItemCollection.Any(itemed => item.Id == itemed.Id)).ToList())
            {
                item.IsVisible = false;
                _docItemsRestored.Add(item);
            }

            //2、然后需要保证工作空间自建QAT后又删除qat按钮在浏览器菜单中仍然能出现，如果没有则需要将其添加到Menu的这个位置，但这个添加顺序有问题，导致本次没有看到的Qat按钮会被添加到最后，但也只能这样了
            foreach (var item in ribbonItemCollection.Where(item => !RibbonContent.NonZeroDocQAT.Cast<RibbonItem>().Any(itemed => item.Id == itemed.Id)).ToList())
            {
                // Workspace controls that are not defaults and not separators are recorded as
                // standard by UID and UID hash, so FilterByProfile can show them again.
                if (!(item is RibbonSeparator) && !_standardItems.Contains(item.Id))
                {
                    _standardItems.Add(item.UID);
                    _standardItemsIdHashCodeList.Add(item.UID.GetHashCode(), item);
                }
            }
        }

        // Initializes document activated items 
        private void InitializeDocumentActivatedItems()
        {
            // Non-profile path: reads every loaded menu group's workspaces and toolbars from the
            // ribbon content already in memory.
            Dictionary<string, RibbonContent> ribbonMenuGroup = RibbonConstructor.Instance.RibbonMenuGroup;
            if (ribbonMenuGroup == null || ribbonMenuGroup.Count <= 0)
            {
                return;
            }

            foreach (KeyValuePair<string, RibbonContent> ribbonMenuGroupPair in ribbonMenuGroup)
            {
                string menuGroup = ribbonMenuGroupPair.Key;
                RibbonContent content = ribbonMenuGroupPair.Value;

                // Each workspace records its toolbar setting or null; a name found in several
                // groups keeps the value from the group enumerated last.
                foreach (Customization.Workspace ws in content.Woksapces)
                {
                    if (ws.WorkspaceQuickAccessToolbar != null)
                    {
                        string strName = ws.Name;
                        _cuiWSQATs[strName] = ws.WorkspaceQuickAccessToolbar;
                    }
                    else
                    {
                        string strName = ws.Name;
                        _cuiWSQATs[strName] = null;
                    }
                }

                foreach (Customization.QuickAccessToolbar QATbar in content.QuickAccessToolbars)
                {
                    // Keys made here always take the dotted form: menu group, dot, ElementID.
                    string toolbarId = menuGroup + "." + QATbar.ElementID;
                    RibbonItemCollection ribbonItemCollection = new RibbonItemCollection();
                    foreach (Customization.RibbonItem qatItem in QATbar.RibbonItems)
                    {
                        // Creates ribbon items
                        RibbonItem item = RibbonConstructor.Instance.CreateRibbonItem(content, qatItem);
                        // A control the own group cannot build is tried in each other group, then
                        // as a default control; in this fallback only the default control gets the
                        // CUI ElementID as UID.
                        if (item != null)
                        {
                            // API doesn't need store the id but cui
                            item.UID = qatItem.ElementID;
                        }
                        else
                        {
                            // some commands listed in quickaccessbar may not belong to current MenuGroup
                            foreach (KeyValuePair<string, RibbonContent> ribbonMenuGroupPaired in ribbonMenuGroup)
                            {
                                if (ribbonMenuGroupPaired.Key.Equals(menuGroup))
                                {
                                    continue;
                                }

                                RibbonContent ctn = ribbonMenuGroupPaired.Value;
                                item = RibbonConstructor.Instance.CreateRibbonItem(ctn, qatItem);
                                if (item != null)
                                {
                                    break;
                                }
                            }
                            if (item == null)
                            {
                                //Default QuickAccessToolbar Items , continue to create items even if they are not in any cui
                                item = RibbonContent.GetNonZeroDocumentQATControl(qatItem.Id);
                                if (item != null)
                                {
                                    item.UID = qatItem.ElementID;
                                }
                            }
                        }
                        if (item != null)
                        {
                            // Items built here are visible, unlike the hidden ones from the
                            // CUI-file reader.
                            item.IsVisible = true;
                            ribbonItemCollection.Add(item);
                        }
                    }

                    // A new key is added; an existing one is refilled only when the two sets
                    // differ in either direction under the items' default equality, so an
                    // unchanged toolbar keeps its collection instance.
                    if (!_controlQATs.ContainsKey(toolbarId))
                    {
                        _controlQATs.Add(toolbarId, ribbonItemCollection);
                    }
                    else if (_controlQATs[toolbarId].Except(ribbonItemCollection).Union(ribbonItemCollection.Except(_controlQATs[toolbarId])).Any())
                    {
                        _controlQATs[toolbarId].Clear();
                        _controlQATs[toolbarId].CopyFrom(ribbonItemCollection);
                    }
                }
            }
        }
        private void InitializeDocuementQuickAccessToolBarItems(string cuiFilePath, bool isMain = false)
        {
            // Profile-mode reader: a missing path or file, or any failure while reading or
            // parsing, leaves the maps unchanged.
            if (string.IsNullOrEmpty(cuiFilePath) || !File.Exists(cuiFilePath))
            {
                return;
            }
            Solvania.Renvevel.Customization.CustomizationSection section = null;
            try
            {
                //主菜单使用的是相对路径，但是Diesel和工程样板里仍然有绝对路径，这里统一读取
                var strCuiPath = RibbonInterface.Instance.ReadCustFile(cuiFilePath);

                //经过转义后从Diesel字符串返回C#的字符串固定为"\\"，还按照"\"分析XML会出错
                strCuiPath = strCuiPath.Replace('/', '\\');

                section = new Customization.CustomizationSection(strCuiPath);
            }
            catch (System.Exception)
            {
                section = null;
                return;
            }

            // The toolbar loop sits inside the workspace loop, so every toolbar of the menu group
            // is rebuilt once per workspace, and a file without workspaces adds no toolbars.
            foreach (Customization.Workspace ws in section.Workspaces)
            {
                RibbonContent content = RibbonConstructor.Instance.GetRibbonContentByGroupName(section.MenuGroupName);
                foreach (Solvania.Renvevel.Customization.QuickAccessToolbar QATbar in section.MenuGroup.QuickAccessToolbars)
                {
                    RibbonItemCollection ribbonItemCollection = new RibbonItemCollection();
                    foreach (Solvania.Renvevel.Customization.RibbonItem qatItem in QATbar.RibbonItems)
                    {
                        RibbonItem item;
                        // Standard items take the default control with the CUI Id and ElementID as
                        // UID; other items get a control built from the content with the ElementID
                        // as Id.
                        if (qatItem is Customization.QuickAccessToolbarStandardItem)
                        {
                            item = RibbonContent.GetNonZeroDocumentQATControl(qatItem.Id);
                            if (item != null)
                            {
                                item.Id = qatItem.Id;
                                item.UID = qatItem.ElementID;
                            }
                        }
                        else
                        {
                            // creates the ribbon item
                            item = RibbonConstructor.Instance.CreateRibbonItem(content, qatItem);
                            if (item != null)
                            {
                                item.Id = qatItem.ElementID;
                            }
                        }

                        if (item != null)
                        {
                            if (item is RibbonCombo && qatItem is Customization.RibbonControl)
                            {
                                // Combos take their minimum width from the CUI control.
                                item.MinWidth = (qatItem as Customization.RibbonControl).MinWidth;
                            }
                            // Items built here start hidden.
                            item.IsVisible = false;
                            ribbonItemCollection.Add(item);
                        }
                    }

                    // The dotted key is used only when the menu group name is empty, otherwise the
                    // bare ElementID, the rule CreateCurWorkspaceQuickAccessToolBarItems also
                    // follows.
                    string key = string.IsNullOrEmpty(section.MenuGroupName) ? section.MenuGroupName + "." + QATbar.ElementID : QATbar.ElementID;
                    if (!_controlQATs.ContainsKey(key))
                    {
                        _controlQATs.Add(key, ribbonItemCollection);
                    }
                    else
                    {
                        // Again Initialitation when switching the workspace => 检查QAT是加入了新的Button还是删除了Button
                        var addRibbonItemList = ribbonItemCollection.Where(item => !_controlQATs[key].Any(itemed => item.UID == itemed.UID)).ToList();
                        foreach (var newAddItem in addRibbonItemList)
                        {
                            newAddItem.IsVisible = true;
                        }

                        var deleteRibbonItemList = _controlQATs[key].Where(item => !ribbonItemCollection.Any(itemed => item.UID == itemed.UID)).ToList();
                        if (deleteRibbonItemList.Count>0 || addRibbonItemList.Count>0)
                        {
                            _controlQATs[key].Clear();
                            _controlQATs[key].CopyFrom(ribbonItemCollection);
                        }
                    }
                }

                // Only the main file records workspaces, and a known name is overwritten.
                if (isMain && !string.IsNullOrEmpty(ws.Name))
                {
                    if (_cuiWSQATs.ContainsKey(ws.Name))
                    {
                        _cuiWSQATs[ws.Name] = ws.WorkspaceQuickAccessToolbar;
                    }
                    else
                    {
                        _cuiWSQATs.Add(ws.Name, ws.WorkspaceQuickAccessToolbar);
                    }
                }
            }

            // Finds other workspaces from partial cuis
            if (isMain)
            {
                // Partial files are read with isMain false, so they add toolbars only, and their
                // own partial files are not followed.
                foreach (string partialCuiFile in section.PartialCuiFiles)
                {
                    InitializeDocuementQuickAccessToolBarItems(partialCuiFile);
                }
            }
        }
        private void ApplyItemsForCurrentWSWithOutConfig()
        {
            // No toolbar setting: a clone of every default control is appended to the cache.
            foreach (var ribbonItem in RibbonContent.NonZeroDocQAT)
            {
                _docItemsRestored.Add(ribbonItem.Clone());
            }
        }
        private void ApplyItemsForCurrentWSWithConfig(Solvania.Renvevel.Customization.WorkspaceQuickAccessToolbar wsQatBar)
        {
            // Needs both MenuGroup and ToolbarId; the key here is always the dotted form.
            if (string.IsNullOrEmpty(wsQatBar.MenuGroup) || string.IsNullOrEmpty(wsQatBar.ToolbarId))
            {
                return;
            }

            string toolbarId = wsQatBar.MenuGroup + "." + wsQatBar.ToolbarId;

            RibbonItemCollection ribbonItemCollection;
            _controlQATs.TryGetValue(toolbarId, out ribbonItemCollection);
            if (ribbonItemCollection == null)
            {
                return;
            }

            _currentQatControlsKey = toolbarId;

            _docItemsRestored.CopyFrom(ribbonItemCollection);

            // Defaults absent by Id are appended as clones, each taking the visibility of any
            // workspace control with the same UID.
            foreach (var item in RibbonContent.NonZeroDocQAT.Cast<RibbonItem>().Where(item => !ribbonItemCollection.Any(itemed => item.Id == itemed.Id)).ToList())
            {
                foreach (RibbonItem qatur in ribbonItemCollection)
                {
                    if (item.UID == qatur.UID)
                    {
                        item.IsVisible = qatur.IsVisible;
                    }
                }

                _docItemsRestored.Add(item.Clone());
            }
        }
        private void ApplyItemsForCurrentWorkspace()
        {
            // Sets the current workspace key, then fills the cache with the defaults when the
            // workspace has no setting, absent or null, or from its toolbar otherwise.
            string currentWorkspaceName = (string)(ApplicationServices.Core.Application.GetSystemVariable("WSCURRENT"));
            if (string.IsNullOrEmpty(currentWorkspaceName) || _cuiWSQATs == null)
            {
                return;
            }

            _currentQatCuiKey = currentWorkspaceName;

            Customization.WorkspaceQuickAccessToolbar QATbar;
            _cuiWSQATs.TryGetValue(currentWorkspaceName, out QATbar);
            if (QATbar == null)
            {
                ApplyItemsForCurrentWSWithOutConfig();
                return;
            }

            ApplyItemsForCurrentWSWithConfig(QATbar);
        }

        private void InitCustomizeCommands()
        {
            // Binds the customize command to the command registered under that macro key and the
            // minimize command to the hide-tabs command.
            ComponentManager.QuickAccessToolBar.CustomizeCommand = new RibbonCommandItem() { CommandHandler = ApplicationServices.Application.UIBindings.Commands["^C^C_QUICKCUI"] };
            ComponentManager.QuickAccessToolBar.MinimizeRibbonCommand = new RibbonCommandItem() { CommandHandler = new Solvania.Renvevel.ToolBars.QuickAccessToolBarHideTabsCommand() };
            // The customize menu list comes from CustomsQAT only when it is a
            // RibbonItemCollection; otherwise the toolbar keeps its current list.
            if (RibbonContent.CustomsQAT != null && RibbonContent.CustomsQAT is RibbonItemCollection)
            {
                ComponentManager.QuickAccessToolBar.CustomizeCommands = RibbonContent.CustomsQAT as RibbonItemCollection;
            }
            // replace the ribbon position command with the location command
            foreach (RibbonItem item in ComponentManager.QuickAccessToolBar.CustomizeCommands)
            {
                // The ribbon-position entry gets the location command as handler, which assumes
                // that entry is a RibbonCommandItem.
                if (item.Id == QuickAccessToolBarSource.RibbonCommandItemRibbonPosId)
                {
                    (item as RibbonCommandItem).CommandHandler = new Solvania.Renvevel.ToolBars.QuickAccessToolBarLocationCommand();
                }
            }
        }

        public static bool shareEnabled = true;

        /// <summary>
        /// 是否使能
        /// </summary>
        /// <param name="bEnable"></param>
        public static void EnableQuickAccessToolbar(bool bEnable)
        {
            ComponentManager.QuickAccessToolBar.IsEnabled = bEnable;
        }

        public static bool IsDefaultItem(string id)
        {
            // Null or empty ids are never default; others are default when
            // GetNonZeroDocumentQATControl returns a control for them.
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }
            return RibbonContent.GetNonZeroDocumentQATControl(id) != null;
        }

        /// <summary>
        /// This check and SkipWebMobileButton return false for every id.
        /// </summary>
        public static bool IsWebMobileButton(string id)
        {
            return false;
        }

        public static bool SkipWebMobileButton(string id)
        {
            return false;
        }

        public static void UpdateCurLocation(bool bValue)
        {
            // Only sets the flag; Application_Idle applies the location on its next run.
            _updateCurLocation = bValue;
        }

        object IPersistentObjectSource.GetObjectFromCookie(string cookie)
        {
            // Both cookie members raise Runtime.Exception with ErrorStatus.NotImplementedYet.
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        string IPersistentObjectSource.GetCookieForObject(object obj)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
