/*
 * Keeps one process-wide service that hosts a WPF StatusBarControl inside a child Win32 window.
 * That window is created under the parent of a given status bar window, and the service places and
 * sizes it from the parent's client area, the screen DPI and the open documents. CreateStatusBar
 * must succeed first; until then SetMessage and the progress calls return false and
 * GetStatusBarWidth returns 0. Once the control has loaded, the service follows document creation
 * and destruction and theme changes, and it posts moves or resizes of the host window back to the
 * status bar window. Context menus for items run in a nested dispatcher frame, which
 * ContextMenu_Closed or ManualCloseMenu ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Solvania.Internal.Windows;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.StatusBar;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Runtime;
using Solvania.Windows;
using Solvania.Renvevel.Windows.Data;
using Application = Solvania.Renvevel.ApplicationServices.Core.Application;
using MenuItem = System.Windows.Controls.MenuItem;
using StatusBarItem = Solvania.Renvevel.StatusBar.StatusBarItem;
using TrayItem = Solvania.Renvevel.StatusBar.TrayItem;
using Pane = Solvania.Renvevel.StatusBar.Pane;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;

namespace Solvania.Renvevel.Internal.Windows
{
#pragma warning disable CS1572, CS1573, CS1591
    /// <summary>
    /// Singleton reached through Instance; the static methods forward to private instance methods
    /// on that one object, which holds all the window and control state.
    /// </summary>
    internal sealed class StatusBarService
    {
        /// <summary>
        /// Parent of the status bar window, found by CreateStatusBarMutable; it serves as the
        /// parent of the host window and as the source of the client rectangle used for layout.
        /// </summary>
        IntPtr _parentHwnd = IntPtr.Zero;
        /// <summary>
        /// The window handle passed to CreateStatusBar; bubble-position notifications are posted to
        /// it.
        /// </summary>
        IntPtr _statusbarHwnd = IntPtr.Zero;
        /// <summary>
        /// Child Win32 window that hosts the WPF control; it stays non-null only after creation
        /// succeeds, which makes later CreateStatusBar calls no-ops.
        /// </summary>
        private HwndSource _hwndSource = null;
        private StatusBarControl _statusBarControl = null;
        private StatusBar.StatusBar _appStatusBar = null;
        private StatusBarBiDictionary _statusBarBiDictionary = null;

        /// <summary>
        /// Lazy&lt;T&gt; with its default thread-safety mode builds the service once, on the first
        /// read of Instance.
        /// </summary>
        private static readonly Lazy<StatusBarService> s_instance = new Lazy<StatusBarService>(() => new StatusBarService());

        internal bool CanUsing { get; set; } = true;

        /// <summary>
        /// Private so that Instance is the only way to get the service; Initialize creates the item
        /// dictionary and the StatusBar model before any caller can see the object.
        /// </summary>
        private StatusBarService()
        {
            Initialize();
        }

        private void Initialize()
        {
            _statusBarBiDictionary = new StatusBarBiDictionary();
            _appStatusBar = new StatusBar.StatusBar();
        }
        public static StatusBarService Instance
        {
            get
            {
                return s_instance.Value;
            }
        }

        public StatusBar.StatusBar StatusBar
        {
            get
            {
                return _appStatusBar;
            }
        }
        internal StatusBarBiDictionary BiDictionary
        {
            get
            {
                return _statusBarBiDictionary;
            }
        }

        /// <summary>
        /// Both values are in device-independent units; StatusBarHight becomes the control height
        /// and, scaled by the vertical DPI factor, the distance of the host window from the
        /// parent's bottom edge.
        /// </summary>
        private const int WindowsMargin = 8;
        private const int StatusBarHight = 24;
        /// <summary>
        /// Custom message id posted to the status bar window whenever the host window is sized or
        /// moved.
        /// </summary>
        private const uint WM_STATUS_BUBBLE_POSITION_CHANGED = 30010;
        Margins _winMargins = new Margins(WindowsMargin, WindowsMargin, 0, WindowsMargin);

        /// <summary>
        /// 动态菜单模型构建完成ManualReset
        /// </summary>
        internal ManualResetEvent contextMenuModelTaskManualReset = new ManualResetEvent(false);

        /// <summary>
        /// Non-null only while a context menu's nested frame is running; ShowContextMenuMutable
        /// refuses to open a second menu during that time.
        /// </summary>
        private DispatcherFrame _dispatcherFrame = null;
        private bool _useIconMode = true;
        /// <summary>
        /// ContextMenu_Closed ends the frame only while this is false, and it always resets the
        /// flag to false afterwards.
        /// </summary>
        private bool _contextmenuShown = false;

        /// <summary>
        /// Created on first read of the StatusBarContent property; GetItem and GetOsnapImageSource
        /// read it through that property.
        /// </summary>
        internal StatusBarContent _statusBarContent = null;

        /// <summary>
        /// Null until a document event arrives; true after the first document is created, false
        /// when the last one is about to be destroyed. Layout treats only false, not null, as the
        /// no-document case.
        /// </summary>
        private Boolean? _activeDoc = null;
        internal Boolean? isActiveDoc { set { _activeDoc = value; } get { return _activeDoc; } }

        private StatusBarContent StatusBarContent
        {
            get
            {
                // Lazy creation keeps the item and image lookups from failing before anything has
                // filled the content.
                if (_statusBarContent == null)
                {
                    _statusBarContent = new StatusBarContent();
                }
                return _statusBarContent;
            }
        }

        public bool UseIconMode
        {
            get
            {
                return _useIconMode;
            }
            set
            {
                _useIconMode = value;
            }
        }

        internal StatusBarControl.WorkModeType StatusBarWorkMode
        {
            get
            {
                // Reports the Null work mode before CreateStatusBar has built the control, or
                // after creation failed.
                if (_statusBarControl == null)
                    return StatusBarControl.WorkModeType.Null;

                return _statusBarControl.WorkMode;
            }
        }
        internal StatusBarControl StatusBarControl
        {
            get
            {
                return _statusBarControl;
            }
        }

        /// <summary>
        /// 获取状态栏宽度供其它窗口定位窗口位置使用
        /// </summary>
        /// <returns></returns>
        public static double GetStatusBarWidth()
        {
            // Before the control exists the width is 0.0, so callers that place other windows
            // against it get no offset.
            if (Instance._statusBarControl != null)
            {
                return Instance._statusBarControl.ActualWidth;
            }
            return 0.0;
        }

        #region   Create StatusBar
        /// <summary>
        /// Only the first call with a window that has a parent creates anything; see the guards in
        /// CreateStatusBarMutable.
        /// </summary>
        public static void CreateStatusBar(IntPtr hWnd)
        {
            Instance.CreateStatusBarMutable(hWnd);
        }
		
#pragma warning disable CA1822 // Mark members as static
        private void CreateStatusBarMutable(IntPtr hWnd)
#pragma warning restore CA1822 // Mark members as static
        {
            // A zero handle or an existing host makes the call a no-op, so the host is built at
            // most once.
            if (hWnd == IntPtr.Zero || _hwndSource != null)
                return;

            _statusbarHwnd = hWnd;
            _parentHwnd = NativeMethods.GetParent(hWnd);

            // With no parent there is nothing to attach to; both handles stay recorded, but no
            // host is built, and a later call can try again.
            if (_parentHwnd == IntPtr.Zero)
            {
                return;
            }

                // The host starts at 0,0 with zero size as a child that clips its children;
                // SizeToContent and UpdateStatusBarControlPos give it its real size and position
                // later.
                HwndSourceParameters hwndSourceParameters = new HwndSourceParameters("STBHwndSource");
                hwndSourceParameters.PositionX = 0;
                hwndSourceParameters.PositionY = 0;
                hwndSourceParameters.Height = 0;
                hwndSourceParameters.Width = 0;
                hwndSourceParameters.ParentWindow = (IntPtr)_parentHwnd;
                hwndSourceParameters.WindowStyle = (int)(WindowStyles.WS_CHILD | WindowStyles.WS_CLIPCHILDREN);

            try
            {
                _hwndSource = new HwndSource(hwndSourceParameters);
                // WidthAndHeight makes the host window follow the Width and Height that
                // UpdateStatusBarControlPos sets on the control.
                _hwndSource.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

                _statusBarControl = new StatusBarControl((IntPtr)_parentHwnd);
                // Subscribed before the control becomes RootVisual, so the handler is in place
                // when the control first loads in the host.
                _statusBarControl.Loaded += StatusBar_Loaded;
                _hwndSource.RootVisual = _statusBarControl;

                // The hook sees WM_SIZE and WM_MOVE of the host window and turns them into bubble
                // notifications.
                _hwndSource.AddHook(WndProc);

                _statusBarControl.UpdateLayout();
            }
            catch (System.Exception)
            {
                // Disposing and clearing the host on failure resets the guard, so a later
                // CreateStatusBar call can retry from scratch.
                if (_hwndSource != null)
                {
                    _hwndSource.Dispose();
                    _hwndSource = null;
                }
                _statusBarControl = null;
            }
        }

        private void NotifyBubblePositionChanged()
        {
            // PostMessage queues the notification and returns at once, so a resize or move in
            // progress is never blocked by the receiver.
            NativeMethods.PostMessage(_statusbarHwnd, WM_STATUS_BUBBLE_POSITION_CHANGED,
                IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Only WM_SIZE and WM_MOVE trigger the notification; Handled stays false and zero is
        /// returned, so the host's default processing still runs for every message.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam, ref bool Handled)
        {
            switch (msg)
            {
                case NativeMethods.WM_SIZE:
                    NotifyBubblePositionChanged();
                    break;
                case NativeMethods.WM_MOVE:
                    NotifyBubblePositionChanged();
                    break;
            }
            return IntPtr.Zero;
        }

        private IntPtr WindowFilterMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Does nothing before the control exists; otherwise it moves the host first (device
        /// pixels) and then sets the control size (DIPs), which SizeToContent passes on to the
        /// host.
        /// </summary>
        public void UpdateStatusBarControlPos()
        {
            if (_statusBarControl != null)
            {
                System.Windows.Point ctlPos = new System.Windows.Point();
                System.Windows.Rect rect = CalculateStatusBarControlRect(ref ctlPos);

                SyncUpdateSTBPosition(ctlPos);
                _statusBarControl.Height = rect.Height;
                _statusBarControl.Width = rect.Width;
            }
        }

        private void StatusBar_Loaded(object sender, RoutedEventArgs e)
        {
            // Document and theme handlers are attached only once the control has loaded, because
            // they touch the control and its resources.
            Application.DocumentManager.DocumentCreated += new DocumentCollectionEventHandler(DocumentManager_DocumentCreated);
            Application.DocumentManager.DocumentToBeDestroyed += new DocumentCollectionEventHandler(DocumentManager_DocumentToBeDestroyed);

            ThemeManager.Instance.ThemeChanged += StatusBar_ThemeChanged;
            // The unboxing cast requires COLORTHEME to hold a boxed short; 0 selects the light
            // theme and any other value the dark theme.
            if ((short)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["COLORTHEME"].Value == 0)
            {
                ThemeManager.Instance.CurrentTheme = ThemeId.Light;
            }
            else
            {
                ThemeManager.Instance.CurrentTheme = ThemeId.Dark;
            }
            ThemeManager.Instance.XmlSetColor();

            ControlSupportMgr.Instance.InitForRes();
            // Merges the current theme's resources into the control's resources so the items pick
            // up the theme colours.
            ModuleThemeHelp.InitModuleThemeResource(_statusBarControl.Resources, ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].ThemeResource);
        }

        private void StatusBar_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
                // Swaps the old theme's resources for the new ones before the control repaints
                // itself through themeChange and UpdateLayout.
                ModuleThemeHelp.SetModuleThemeResource(_statusBarControl.Resources, e.OldTheme.ThemeResource, e.NewTheme.ThemeResource);

            if (_statusBarControl != null)
            {
                _statusBarControl.themeChange();

                _statusBarControl.UpdateLayout();
            }
        }

        private void StatusBar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
        #endregion

        #region internal Methods
        /// <summary>
        /// A missing key gives null instead of an exception; both lookups go through the lazily
        /// created content.
        /// </summary>
        internal StatusBarItem GetItem(string key)
        {
            if (!StatusBarContent.StatusBarItems.ContainsKey(key))
            {
                return null;
            }
            return StatusBarContent.StatusBarItems[key];
        }

        internal System.Windows.Controls.Image GetOsnapImageSource(string key)
        {
            if (!StatusBarContent.OsnapImages.ContainsKey(key))
            {
                return null;
            }
            return StatusBarContent.OsnapImages[key];
        }
        #endregion

        #region public methods
        /// <summary>
        /// Returns the minimum width of the control's content in device pixels, scaled by the
        /// horizontal DPI factor.
        /// </summary>
        internal static int GetStatusBarControlContentWidth()
        {
            return Instance.GetStatusBarControlContentWidthMutable();
        }

        private int GetStatusBarControlContentWidthMutable( )
        {
            // Example: at 144 DPI the factor is 1.5, so a 300 DIP minimum content width gives 450.
            // The handle of _hwndSource is read here, so the host must already exist.
            float dpiScaling;
            using (Graphics dpiGraphics = Graphics.FromHwnd(_hwndSource.Handle))
            {
                dpiScaling = dpiGraphics.DpiX / 96; //获取屏幕的dpi来判断并计算比例
            }

            if (_statusBarControl != null)
            {
                return (int)Math.Round(_statusBarControl.GetContentMinWidth() * dpiScaling);
            }
            // Without a control, the rounded DPI factor itself is returned, e.g. 2 at 192 DPI.
            return (int)Math.Round((double)dpiScaling);
        }

        /// <summary>
        /// 获取状态栏某个子元素在屏幕上的位置
        /// </summary>
        /// <param name="item"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static bool GetItemRect(StatusBarItem item, out System.Windows.Rect rect)
        {
            return Instance.GetItemRectMutable(item, out rect);
        }

        /// <summary>
        /// Builds a screen rectangle from the container's top-left and bottom-right corners. It
        /// returns false with an empty rect when the item has no generated container.
        /// </summary>
        private bool GetItemRectMutable(StatusBarItem item, out System.Windows.Rect rect)
        {
            FrameworkElement itemButton = GetStatusBarItemControlByItemSource(item);
            if (itemButton == null)
            {
                rect = new System.Windows.Rect();
                return false;
            }

            System.Windows.Point startPoint = itemButton.PointToScreen(new System.Windows.Point(0, 0));
            System.Windows.Point endPoint = itemButton.PointToScreen(new System.Windows.Point(itemButton.ActualWidth, itemButton.ActualHeight));
            rect = new System.Windows.Rect(startPoint, endPoint);

            return true;
        }
         

        private FrameworkElement GetStatusBarItemControlByItemSource(StatusBarItem item)
        {
            if (item == null)
            {
                return null;
            }

            int index = -1;
            System.Windows.Controls.ListBox listBox = null;
            FrameworkElement itemButton = null;
            // Tray items are looked up in the tray list and every other item in the pane list. If
            // the first list does not hold the item, the additional-items list is searched next.
            if (item is TrayItem)
            {
                listBox = _statusBarControl.TrayItems;
            }
            else
            {
                listBox = _statusBarControl.PaneItems;
            }
            index = listBox.Items.IndexOf(item);
            if (index == -1)
            {
                index = _statusBarControl.AddtionalItems.Items.IndexOf(item);
                listBox = index == -1 ? null : _statusBarControl.AddtionalItems;
            }
            if (listBox == null)
            {
                return null;
            }

            // ContainerFromIndex gives null when no container has been generated for that index,
            // so callers must handle a null result.
            itemButton = listBox.ItemContainerGenerator.ContainerFromIndex(index) as FrameworkElement;
            if (itemButton == null)
            {
                return null;
            }

            return itemButton;
        }

        /// <summary>
        /// 设置状态栏左侧信息区域
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool SetMessage(string message)
        {
            return Instance.SetMessageMutable(message);
        }

#pragma warning disable CA1822 // Mark members as static
        private bool SetMessageMutable(string message)
#pragma warning restore CA1822 // Mark members as static
        {
            if (_statusBarControl == null)
                return false;

            bool ret = false;
            // A null or empty message ends the progress display through ProgressDone instead of
            // writing text to the information area.
            if(string.IsNullOrEmpty(message))
            {
                ret = _statusBarControl.ProgressDone();
            }
            else
            {
                ret = _statusBarControl.UpdateInformation(message);
            }

            return ret;
        }

        // 状态栏控制进度条
        public static bool BeginProgress(string label, double min, double max)
        {
            return Instance.BeginProgressMutable(label, min, max);
        }

#pragma warning disable CA1822 // Mark members as static
        private bool BeginProgressMutable(string label, double min, double max)
#pragma warning restore CA1822 // Mark members as static
        {
            // Returns false until the control exists; otherwise the control's own result is passed
            // through.
            if (_statusBarControl == null)
                return false;

            return _statusBarControl.BeginProgress(label, min, max);
        }

        public static bool UpdateProgress(double value)
        {
            return Instance.UpdateProgressMutable(value);
        }

#pragma warning disable CA1822 // Mark members as static
        private bool UpdateProgressMutable(double value)
#pragma warning restore CA1822 // Mark members as static
        {
            // Returns false until the control exists; the value is handed to the control's
            // progress position unchanged.
            if (_statusBarControl == null)
                return false;

            return _statusBarControl.UpdateProgressPos(value);
        }

        static public void RemoveAdditionalItem(string RegKey)
        {
            IList<Pane> panes = Instance.StatusBar.Panes;
            // Walking backwards lets RemoveAt run without skipping entries. Example: with panes
            // [P0 extended with key k, P1 extended with key k], i=1 removes P1 and then i=0
            // removes P0.
            for (int i = panes.Count - 1; i >= 0; i--)
            {
                if (panes[i].IsExtend && panes[i].RegistryKey == RegKey)
                    panes.RemoveAt(i);
            }
        }

        static public void RemoveAdditionalItems()
        {
            IList<Pane> panes = Instance.StatusBar.Panes;
            // Removes every pane marked IsExtend, whatever its registry key, walking from the end
            // for the same reason as RemoveAdditionalItem.
            for (int i = panes.Count - 1; i >= 0; i--)
            {
                if (panes[i].IsExtend)
                    panes.RemoveAt(i);
            }
        }

        public static StatusBarItem StatusBarControlHitTest()
        {
            return Instance.StatusBarControlHitTestMutable();
        }

        private StatusBarItem StatusBarControlHitTestMutable()
        {
            // Hit-tests at the mouse position relative to the control, so the control must exist.
            // The item is the DataContext of the element under the pointer, or null if that
            // element is not a FrameworkElement or carries no item.
            System.Windows.Point pos = Mouse.GetPosition(_statusBarControl);

            DependencyObject dpobj = _statusBarControl.InputHitTest(pos) as DependencyObject;
            if (dpobj == null)
                return null;

            FrameworkElement fel = dpobj as FrameworkElement;
            return fel?.DataContext as StatusBarItem;
        }

        public static void ShowContextMenu(MenuItem menuItem, StatusBarItem item, System.Windows.Point point, bool placementTargetItem)
        {
            Instance.ShowContextMenuMutable(menuItem, item, placementTargetItem);
        }

        private void ShowContextMenuMutable(MenuItem menuItem, StatusBarItem item, bool placementTargetItem)
        {
            // Re-entry guard: while a menu's nested frame runs, further requests return at once.
            if (_dispatcherFrame != null)
                return;

            bool flag = true;
            // If the item's control cannot take focus, it is made focusable and focused for the
            // menu's lifetime; flag remembers this so focusability can be taken back after the
            // frame ends.
            StatusBarListBoxItemControl statusBarItemControl = GetStatusBarItemControl(item);
            if (statusBarItemControl != null && !statusBarItemControl.Focusable)
            {
                flag = false;
                statusBarItemControl.Focusable = true;
                Keyboard.Focus(statusBarItemControl);
            }
            // PushModal is paired with PopModal in the finally block, so the modal state is undone
            // even if the frame ends with an exception.
            ComponentDispatcher.PushModal();

            // Reset here and set again in the finally block; code waiting on this event is held
            // until the menu's nested frame has ended.
            contextMenuModelTaskManualReset.Reset();
            ContextMenu menu = new ContextMenu();

            // Shares the control's resources so the menu uses the same theme as the status bar.
            menu.Resources = _statusBarControl.Resources;
            IInputElement elentDevice = Mouse.PrimaryDevice.Target;
            FrameworkElement element = elentDevice as FrameworkElement;
            if (element != null)
            {
                System.Windows.Controls.ContextMenuService.SetContextMenu(element, menu);
                Solvania.Windows.ComponentManager.ContextMenuElement = element;
            }
            // The children are copied to an array and removed from menuItem before they are added
            // to the new menu, because an element cannot sit in two item collections at once.
            object[] menuItemCollection = new object[menuItem.Items.Count];
            menuItem.Items.CopyTo(menuItemCollection, 0);
            menuItem.Items.Clear();
            foreach (var t in menuItemCollection)
                menu.Items.Add(t);
            // The emptied menuItem is kept in the menu but collapsed, so it stays in the tree
            // without showing.
            menuItem.Visibility = Visibility.Collapsed;
            menu.Items.Add(menuItem);

            menu.IsOpen = true;
            menu.Closed += ContextMenu_Closed;
            menu.KeyDown += ContextMenu_KeyDown;
            // Either anchor above the item's container with a 5-unit gap, or at the mouse pointer
            // over the element under the mouse.
            if (placementTargetItem)
            {
                FrameworkElement ele = GetStatusBarItemControlByItemSource(item);
                if (ele != null)
                {
                    menu.PlacementTarget = ele;
                    menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
                    menu.VerticalOffset = 5;
                }
            }
            else
            {
                FrameworkElement ele = elentDevice as FrameworkElement;
                if (ele != null)
                {
                    menu.PlacementTarget = ele;
                    menu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                    // When CLEANSCREENSTATE is false, the menu is shifted up by its measured
                    // ActualHeight at this point.
                    if (Convert.ToBoolean(Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["CLEANSCREENSTATE"].Value) == false)
                    {
                        menu.VerticalOffset = -menu.ActualHeight;
                    }
                }
            }

            // A PopupPane shows as checked while its menu is open and is unchecked in the finally
            // block.
            PopupPane popupPane = item as PopupPane;
            if (popupPane != null)
            {
                popupPane.IsChecked = true;
            }

            try
            {
                _dispatcherFrame = new System.Windows.Threading.DispatcherFrame();

                // PushFrame runs a nested message loop and returns only when ContextMenu_Closed
                // sets Continue to false, so this method blocks for the menu's whole lifetime.
                Dispatcher.PushFrame(_dispatcherFrame);
            }
            finally
            {
                menu.Closed -= ContextMenu_Closed;

                PopupPane popupPane2 = item as PopupPane;
                if (popupPane2 != null)
                {
                    popupPane2.IsChecked = false;
                }

                ComponentDispatcher.PopModal();

                contextMenuModelTaskManualReset.Set();
            }

            // Focusability is turned off again only for a control that was made focusable above.
            if (statusBarItemControl != null && !flag)
            {
                statusBarItemControl.Focusable = false;
            }
        }

        private static StatusBarListBoxItemControl GetStatusBarItemControl(StatusBarItem item)
        {

            if (item != null)
            {
                // Returns the item's parent element only when it is a StatusBarListBoxItemControl,
                // otherwise null; a null item also gives null.
                var pControl = item.ParentElement as StatusBarListBoxItemControl;
                if (pControl != null)
                {
                    return pControl;
                }

            }
            return null;
        }

        private void ContextMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Converts the WPF key to a Win32 virtual-key code before passing it on to
            // ContextMenuService.
            ContextMenuService.Instance.ProcessStatusBarAccKeyDown(KeyInterop.VirtualKeyFromKey(e.Key));
        }

        /// <summary>
        /// 设置模式下使用图标或关闭图标
        /// </summary>
        /// <param name="useIcon"></param>
        public static void SetUseIconMode(bool useIcon)
        {
            Instance.SetUseIconModeMutable(useIcon);
        }

#pragma warning disable CA1822 // Mark members as static
        private void SetUseIconModeMutable(bool useIcon)
#pragma warning restore CA1822 // Mark members as static
        {
            // Changes the control's icon mode only; the UseIconMode property of this service is
            // left as it was.
            if (_statusBarControl != null)
            {
                _statusBarControl.UseIconMode = useIcon;
            }
        }

        /// <summary>
        /// 是否允许使用状态栏
        /// </summary>
        public static void SetCanUsingStatusBar(bool enable)
        {
            Instance.SetCanUsingStatusBarMutable(enable);
        }

#pragma warning disable CA1822 // Mark members as static
        private void SetCanUsingStatusBarMutable(bool enable)
#pragma warning restore CA1822 // Mark members as static
        {
            // Records the flag only; nothing else in this class changes in response.
            CanUsing = enable;
        }

        #endregion

        /// <summary>
        /// 关闭右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            // Clearing Continue makes the pending PushFrame return; nulling the frame lifts the
            // re-entry guard so the next menu can open.
            if (_dispatcherFrame != null && !_contextmenuShown)
            {
                _dispatcherFrame.Continue = false;
                _dispatcherFrame = null;
            }
            _contextmenuShown = false;
            ContextMenuService.Instance.CloseContextMenu();
        }

        /// <summary>
        /// Returns an empty rect while either handle is unset. ctlPos.X and ctlPos.Y come out in
        /// device pixels, while the rect's Width and Height are in DIPs.
        /// </summary>
        private Rect CalculateStatusBarControlRect(ref System.Windows.Point ctlPos)
        {
            if (_parentHwnd == IntPtr.Zero || _statusbarHwnd == IntPtr.Zero)
            {
                return new Rect();
            }

            //1. 计算左右边界
            int iDocCount = Application.DocumentManager.Count;

            // Full-width layout applies when a dock sits above the status bar, or when the last
            // document has closed and none remain; a null _activeDoc does not count.
            bool bOneDocToggled = RibbonInterface.Instance.isDockAboveStatusBar() || (_activeDoc == false && iDocCount == 0);
            
            int layoutTabCtrlMinWidth = InternalUtils.GetLayoutTabCtrlMinWidth();
            int _statusBarControlContentWidth = GetStatusBarControlContentWidthMutable();//状态栏要显示的内容的最小宽度
            double _statusBarControlTotalWidth = _statusBarControl.GetContentMinWidth(); //状态栏内容最小宽度

            NativeMethods.RECT mainViewWndRect = new NativeMethods.RECT();
            NativeMethods.GetClientRect(_parentHwnd, out mainViewWndRect);
            int totalWidthOfParentWindow = mainViewWndRect.Right - mainViewWndRect.Left;
            float dpiScaling;
            float dpiScaling1;
            using (Graphics graphics = Graphics.FromHwnd(_hwndSource.Handle))
            {
                dpiScaling = graphics.DpiX / 96; //获取屏幕的dpi来判断并计算比例
                dpiScaling1 = graphics.DpiY / 96;
            }

            //1.1 最大可显示区域宽度太小时情况
            bool bExceed = totalWidthOfParentWindow < ( layoutTabCtrlMinWidth + _statusBarControlContentWidth);
            // Example of the exceeding case: a 900 px client width and a 400 px tab minimum give X
            // = 400 and a base line of 500, which becomes 333.3 DIPs at a factor of 1.5. Widths at
            // or below the tab minimum clamp to 0.
            double dTabBaseLine = (totalWidthOfParentWindow > layoutTabCtrlMinWidth) ? (totalWidthOfParentWindow - layoutTabCtrlMinWidth) : 0;

            ctlPos.X = bOneDocToggled ? 0 : (bExceed ? layoutTabCtrlMinWidth : totalWidthOfParentWindow - _statusBarControlContentWidth);
            // Example: a client bottom of 1000 at 144 DPI gives Y = 1000 - 24 * 1.5 = 964.
            ctlPos.Y = mainViewWndRect.Bottom - StatusBarHight * dpiScaling1;

            return new Rect()
            {
                Height = StatusBarHight,
                Width = bOneDocToggled ? (totalWidthOfParentWindow / dpiScaling) : (bExceed ? dTabBaseLine / dpiScaling : _statusBarControlTotalWidth),
            };
        }

        /// <summary>
        /// 再次同步状态栏布局信息
        /// </summary>
#pragma warning disable CA1822 // Mark members as static
        private void SyncUpdateSTBPosition(System.Windows.Point pos)
#pragma warning restore CA1822 // Mark members as static
        {
            // Places the host at the rounded pixel position and at the top of the Z order; the
            // requested host size here is 0 by 0.
            NativeMethods.SetWindowPos(_hwndSource.Handle, HwndInsertAfter.HWND_TOP, (int)Math.Round(pos.X), (int)Math.Round(pos.Y), 0, 0, 0);
        }

        internal void NotifyUpdateWndSize()
        {
            // SendMessage is synchronous, so this returns only after the parent has handled the
            // WM_SIZE.
            NativeMethods.SendMessage(_parentHwnd, (uint)WindowsSysMessages.WM_SIZE, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// 显示或隐藏状态栏
        /// </summary>
        internal void ShowStatusBarWnd(bool show)
        {
            // 1 is SW_SHOWNORMAL and 0 is SW_HIDE; does nothing before the host exists.
            if (_hwndSource != null)
                NativeMethods.ShowWindow(_hwndSource.Handle, show == true ? 1 : 0);
        }


        private void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            // Runs when the manager reports exactly one document: the item panel is shown and the
            // document state becomes true.
            if (Application.DocumentManager.Count == 1 && _statusBarControl != null)
            {
                _statusBarControl.SetItemsStackPanelVisiblity(true);
                _activeDoc = true;
            }
        }

        private void DocumentManager_DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // Runs when exactly one document is counted as it is about to be destroyed: the item
            // panel is hidden and the document state becomes false.
            if (Application.DocumentManager.Count == 1 && _statusBarControl != null)
            {
                _statusBarControl.SetItemsStackPanelVisiblity(false);
                _activeDoc = false;
            }
        }
        
        public void ManualCloseMenu()
        {
            // Takes the same path as the menu's Closed event; the handler does not read its
            // arguments, so null is passed for both.
            ContextMenu_Closed(null, null);
        }
    }
}
