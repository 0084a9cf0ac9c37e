/*
 * A ribbon popup that closes itself some time after the cursor leaves it, unless it is pinned.
 * Ribbon mouse moves, mouse leave and activation messages start a 100 ms check timer; a tick that
 * finds IsEnableClose true hands over to a close timer of CloseDelay ms. That timer checks once
 * more and either closes the popup or goes back to polling. Loaded and Unloaded add and remove
 * handlers on the ribbon, and clicks on the ribbon bar, ribbon resizes and tab changes close the
 * popup. Between OnOpened and OnClosed a window procedure hook and a thread CBT hook adjust the
 * popup window's style, z-order and owned windows.
 */
namespace Solvania.Private.Windows.Ribbon
{
    using Solvania.JalveTor.KeyTip;
    using Solvania.Internal.Windows;
    using Solvania.Private.Windows;
    using Solvania.Windows;
    using System;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Forms;
    using System.Windows.Input;
    using System.Windows.Interop;
    using HorizontalAlignment = System.Windows.HorizontalAlignment;
    using VerticalAlignment = System.Windows.VerticalAlignment;
    using MouseEventArgs = System.Windows.Input.MouseEventArgs;
    using Timer = System.Windows.Forms.Timer;

    internal class RibbonPopupBase : RibbonBasicPopup
    {
        /// <summary>
        /// Last cursor position in screen coordinates. Ribbon mouse moves, IsMouseInPopup and
        /// CloseTimer_Tick write it, and IsMouseInPopupSelfOrPanel reads it to hit-test the
        /// placement target.
        /// </summary>
        private Point _mousePos;
        /// <summary>
        /// Set from DataContext on load and cleared on unload; while it is null the RibbonPanel
        /// property reads DataContext directly.
        /// </summary>
        private RibbonPanel _panel;
        /// <summary>
        /// Created lazily by StartCloseTimer, so its interval is fixed at the CloseDelay value in
        /// effect at creation.
        /// </summary>
        private Timer _closeTimer;
        /// <summary>
        /// Polls IsEnableClose every 100 ms until the close timer takes over or the popup is pinned
        /// or closed.
        /// </summary>
        private Timer _checkCloseTimer;

        // Public constructors
        public RibbonPopupBase()
        {
            // Ribbon handlers exist only while the popup is in the tree, because they are added on
            // Loaded and removed on Unloaded.
            Loaded += new RoutedEventHandler(Pop_Loaded);
            Unloaded += new RoutedEventHandler(Pop_Unloaded);
        }

        /// <summary>
        /// Setting it to true stops both timers; setting it to false starts polling again, so an
        /// unpinned popup can close on its own.
        /// </summary>
        public static readonly DependencyProperty DalvivoPopupPinOpenProperty = DependencyProperty.Register("DalvivoPopupPinOpen", typeof(bool), typeof(RibbonPopupBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None, OnDalvivoPopupPinOpenPropertyChanged));
        /// <summary>
        /// When DalvivoPopupParent is true and ChildPopup is set, IsEnableClose keeps this popup
        /// open while the cursor is over the child popup's window.
        /// </summary>
        public static readonly DependencyProperty DalvivoPopupParentProperty = DependencyProperty.Register("DalvivoPopupParent", typeof(bool), typeof(RibbonPopupBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None, null));
        public static readonly DependencyProperty ChildPopupProperty = DependencyProperty.Register("ChildPopup", typeof(PinPopup), typeof(RibbonPopupBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, null));
        public static readonly DependencyProperty DalvivoPopupChildProperty = DependencyProperty.Register("DalvivoPopupChild", typeof(bool), typeof(RibbonPopupBase), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None, null));
        /// <summary>
        /// Defaults to true; any change re-runs unload and load, so the ribbon subscriptions follow
        /// the new value.
        /// </summary>
        public static readonly DependencyProperty IsPositionUpdateProperty = DependencyProperty.Register("IsPositionUpdate", typeof(bool), typeof(RibbonPopupBase), new PropertyMetadata(true, IsPositionUpdateChanged));
        /// <summary>
        /// Milliseconds the close timer waits before closing, default 500.
        /// </summary>
        public static readonly DependencyProperty CloseDelayProperty = DependencyProperty.Register("CloseDelay", typeof(int), typeof(RibbonPopupBase), new FrameworkPropertyMetadata(500, FrameworkPropertyMetadataOptions.None, null));

        public bool DalvivoPopupChild
        {
            get
            {
                return (bool)GetValue(DalvivoPopupChildProperty);
            }
            set
            {
                SetValue(DalvivoPopupChildProperty, value);
            }
        }

        public bool DalvivoPopupParent
        {
            get
            {
                return (bool)GetValue(DalvivoPopupParentProperty);
            }
            set
            {
                SetValue(DalvivoPopupParentProperty, value);
            }
        }

        public bool DalvivoPopupPinOpen
        {
            get
            {
                return (bool)GetValue(DalvivoPopupPinOpenProperty);
            }
            set
            {
                SetValue(DalvivoPopupPinOpenProperty, value);
            }
        }

        public PinPopup ChildPopup
        {
            get
            {
                return (PinPopup)GetValue(ChildPopupProperty);
            }
            set
            {
                SetValue(ChildPopupProperty, value);
            }
        }

        public bool IsPositionUpdate
        {
            get { return (bool)GetValue(IsPositionUpdateProperty); }
            set { SetValue(IsPositionUpdateProperty, value); }
        }

        public int CloseDelay
        {
            get { return (int)GetValue(CloseDelayProperty); }
            set { SetValue(CloseDelayProperty, value); }
        }


        /// <summary>
        /// A RibbonPanel DataContext is used before load and after unload; otherwise the result is
        /// null.
        /// </summary>
        protected RibbonPanel RibbonPanel
        {
            get
            {
                if (_panel == null)
                {
                    return DataContext as RibbonPanel;
                }
                return _panel;
            }
        }

        /// <summary>
        /// Checks in order. Active key tip mode keeps the popup open. A pinned popup stays open,
        /// and this getter also stops both timers. Keyboard focus on a RibbonItemControl inside the
        /// popup's own window keeps it open. Otherwise the cursor must be outside the popup and its
        /// placement target, and no window may hold mouse capture. Even then, a popup that another
        /// popup contains stays open, and with a child popup the cursor must also be outside the
        /// child.
        /// </summary>
        internal bool IsEnableClose
        {
            get
            {
                if (HcKeyTipService.Current.State != HcKeyTipService.KeyTipState.None)
                {
                    return false;
                }
                if (DalvivoPopupPinOpen)
                {
                    StopCheckCloseTimer();
                    StopCloseTimer();
                    return false;
                }

                // Ribbon hosted in ElementHost
                HwndSource hwndSource;

                if (Child != null)
                {
                    hwndSource = (PresentationSource.FromVisual(Child) as HwndSource);
                    // Focus only counts when the Win32 focus window is this popup's own window, so
                    // an element focused in another window does not keep it open.
                    if (hwndSource != null && hwndSource.Handle == NativeMethods.GetFocus())
                    {
                        FrameworkElement focusedElement = Keyboard.FocusedElement as FrameworkElement;
                        if (focusedElement != null && RibbonUtil.GetAncestor(focusedElement, typeof(RibbonItemControl)) is RibbonItemControl)
                        {
                            // The child element has keyboard focus 
                            return false;
                        }
                    }
                }
                // A non-zero GetCapture result means some window in this thread holds mouse
                // capture, for example during a drag, and that blocks closing too.
                if (!IsMouseInPopupSelfOrPanel() && NativeMethods.GetCapture() == IntPtr.Zero)
                {
                    // Not in popup, popup parent, popup child or under mouse

                    if (IsContainPopup())
                    {
                        // Self to next container
                        return false;
                    }
                    if (DalvivoPopupParent && ChildPopup != null)
                    {
                        return (!IsMouseInPopup(ChildPopup));
                    }
                    return true;
                }
                return false;
            }
        }

        private IntPtr _cbtHook = IntPtr.Zero;
        private NativeMethods.HookProc _cbtHookProc;

        private static void OnDalvivoPopupPinOpenPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            RibbonPopupBase popup = obj as RibbonPopupBase;
            if (popup != null)
            {
                if (popup.DalvivoPopupPinOpen)
                {
                    popup.StopCheckCloseTimer();
                    popup.StopCloseTimer();
                }
                else
                {
                    // Unpinning does not close at once. Closing waits for one check tick that
                    // allows it and then CloseDelay.
                    popup.StartToClosePopup();
                }
            }
        }

        /// <summary>
        /// Stores the reported position. If closing is allowed, polling starts; if not, any pending
        /// close is cancelled, so returning over the popup within CloseDelay keeps it open.
        /// </summary>
        private void PopupMouseMove(object sender, MouseMovePositionEventArgs e)
        {
            _mousePos = e.point;
            if (IsEnableClose)
            {
                StartToClosePopup();
            }
            else
            {
                StopCheckCloseTimer();
                StopCloseTimer();
            }
        }

        protected virtual void OnPop_Load()
        {
            _panel = DataContext as RibbonPanel;
            RibbonControl ribbon = ComponentManager.Ribbon;
            // Handlers are added only when IsPositionUpdate is true and a ribbon exists.
            if (IsPositionUpdate && ribbon != null)
            {
                ribbon.RibbonBarLButtonDownEvent += new EventHandler(PositionChanged);
                ribbon.SizeChanged += new SizeChangedEventHandler(PositionChanged);
                ribbon.MouseMovePositionEvent += new EventHandler<MouseMovePositionEventArgs>(PopupMouseMove);
                ribbon.RbbonActiveTabChangeEvent += RibbonControl_RbbonActiveTabChangeEvent;
            }
        }

        protected virtual void OnPop_UnLoad()
        {
            _panel = null;
            RibbonControl ribbon = ComponentManager.Ribbon;
            if (ribbon != null)
            {
                // New delegates remove the earlier ones because delegate equality compares target
                // and method. Removal runs whatever IsPositionUpdate is, and removing a handler
                // that was never added has no effect.
                ribbon.RibbonBarLButtonDownEvent -= new EventHandler(PositionChanged);
                ribbon.SizeChanged -= new SizeChangedEventHandler(PositionChanged);
                ribbon.MouseMovePositionEvent -= new EventHandler<MouseMovePositionEventArgs>(PopupMouseMove);
                ribbon.RbbonActiveTabChangeEvent -= RibbonControl_RbbonActiveTabChangeEvent;
            }
        }

        private void Pop_Loaded(object sender, RoutedEventArgs e)
        {
            OnPop_Load();
        }

        private void RibbonControl_RbbonActiveTabChangeEvent(object sender, RbbonActiveTabChangeEventArg e)
        {
            this.Close();
        }

        private void Pop_Unloaded(object sender, RoutedEventArgs e)
        {
            OnPop_UnLoad();
        }

        private bool IsContainPopup()
        {
            // True only when the native helper reports a containing window that is not this
            // popup's own window and is backed by a WPF HwndSource.
            HwndSource hwndSource = (HwndSource)PresentationSource.FromVisual(Child);
            if ((hwndSource != null) && !(hwndSource.Handle == IntPtr.Zero))
            {
                bool flag = false;
                IntPtr containPopup = NativeMethods.GetContainPopup(hwndSource.Handle);
                if ((containPopup != IntPtr.Zero) && (HwndSource.FromHwnd(containPopup) != null))
                {
                    flag = true;
                }
                return (((containPopup != IntPtr.Zero) && (containPopup != hwndSource.Handle)) && flag);
            }
            return false;
        }

        private bool IsMouseInPopupSelfOrPanel()
        {
            bool isMouseInPopup = false;
            // First tests the cursor against this popup's own window rectangle.
            isMouseInPopup = IsMouseInPopup(this);
            if (!isMouseInPopup)
            {
                FrameworkElement target = PlacementTarget as FrameworkElement;
                if (target != null)
                {
                    try
                    {
                        // Converts the stored screen position into the placement target's
                        // coordinates and tests its bounds inclusively; a 100x40 target accepts
                        // points from (0,0) to (100,40). PointFromScreen throws
                        // InvalidOperationException when the target has no presentation source,
                        // and that case counts as outside.
                        Point point = target.PointFromScreen(_mousePos);
                        isMouseInPopup = point.X >= 0.0 && point.X <= target.ActualWidth && point.Y >= 0.0 && point.Y <= target.ActualHeight;
                        return isMouseInPopup;
                    }
                    catch (InvalidOperationException)
                    {
                        // eat InvalidOperationException exception
                        return isMouseInPopup;
                    }
                }
            }
            return isMouseInPopup;
        }

        private static void IsPositionUpdateChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            RibbonPopupBase popup = obj as RibbonPopupBase;
            if (popup != null)
            {
                // Unloading first means the reload does not add the handlers twice, and the reload
                // adds them only when the new value is true.
                popup.OnPop_UnLoad();
                popup.Pop_Loaded(popup, null);
            }
        }

        private void PositionChanged(object sender, EventArgs e)
        {
            Close();
        }

        internal void Close()
        {
            // Does nothing when already closed. Otherwise it also clears the pin, so the next open
            // starts unpinned.
            if (IsOpen)
            {
                IsOpen = false;
                DalvivoPopupPinOpen = false;
                StopCheckCloseTimer();
                StopCloseTimer();
            }
        }

        private bool IsMouseInPopup(RibbonPopupBase paramPopup)
        {
            bool isMouseInPopup = false;
            // Returns false when the given popup has no window yet.
            HwndSource source = (HwndSource)PresentationSource.FromVisual(paramPopup.Child);
            if (source != null)
            {
                NativeMethods.RECT lpRect;
                NativeMethods.GetWindowRect(source.Handle, out lpRect);
                NativeMethods.POINT lpPoint;
                // Reads the live cursor position and stores it in _mousePos as a side effect. It
                // then tests that position inclusively against the popup's window rectangle in
                // screen pixels.
                NativeMethods.GetCursorPos(out lpPoint);
                _mousePos.X = lpPoint.X;
                _mousePos.Y = lpPoint.Y;
                isMouseInPopup = (((_mousePos.X >= lpRect.Left) && (_mousePos.X <= lpRect.Right)) && (_mousePos.Y >= lpRect.Top)) && (_mousePos.Y <= lpRect.Bottom);
            }
            return isMouseInPopup;
        }

        private void StartToClosePopup()
        {
            // Only starts polling and never closes directly; while pinned it does nothing.
            if (!DalvivoPopupPinOpen)
            {
                StartCheckCloseTimer();
            }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            HwndSource value = (HwndSource)PresentationSource.FromVisual(Child);
            if (value != null)
            {
                // Lets PopupWndProc react to activation, focus, app activation and mouse button
                // messages on the popup window.
                value.AddHook(new HwndSourceHook(PopupWndProc));

                IntPtr hWnd = value.Handle;
                // Clears extended style bit 0x08000000 and removes the topmost state without
                // moving, sizing or activating the window. PopupWndProc sets the bit again when a
                // pinned popup loses activation or focus, and clears it on a mouse button press.
                NativeMethods.SetWindowLongPtr(hWnd, NativeConstants.GWL_EXSTYLE, (IntPtr)(NativeMethods.GetWindowLongPtr(hWnd, NativeConstants.GWL_EXSTYLE).ToInt64() & ~0x08000000L));
                NativeMethods.SetWindowPos(hWnd, NativeConstants.HWND_NOTOPMOST, 0, 0, 0, 0, NativeConstants.SWP_NOMOVE | NativeConstants.SWP_NOSIZE | NativeConstants.SWP_NOACTIVATE);
            }

            // Install Global CBT Hook to fix window enable state
            InstallCbtHook();

            // Force to Layout Columns to its max width
            if (PopupRoot != null)
            {
                RibbonTabContentPanel tabContentPanel = RibbonUtil.GetDescendantByType(PopupRoot, typeof(RibbonTabContentPanel)) as RibbonTabContentPanel;
                // Re-measures only a tab content panel that comes from a template, that is, one
                // whose TemplatedParent is a FrameworkElement.
                if (tabContentPanel != null && tabContentPanel.TemplatedParent is FrameworkElement)
                {
                    tabContentPanel.InvalidateMeasure();
                }
            }
            // Polling starts at once, so with the default delay a popup the cursor never enters
            // closes after about 100 + 500 = 600 ms.
            StartToClosePopup();
        }

        /// <summary>
        /// Puts the given window directly below the ribbon's window in z-order, since SetWindowPos
        /// inserts after hWndInsertAfter. It does not move, size or activate the window, and does
        /// nothing without a ribbon, its HwndSource or a non-zero handle.
        /// </summary>
        private void SetWinPosAfRibbonControl(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return;
            }
            RibbonControl currentRibbon = ComponentManager.Ribbon;
            HwndSource ribbonSource;
            if (currentRibbon != null)
            {
                ribbonSource = PresentationSource.FromVisual(currentRibbon) as HwndSource;
                if (ribbonSource != null)
                {
                    if (ribbonSource.Handle == IntPtr.Zero)
                    {
                        return;
                    }
                    NativeMethods.SetWindowPos(handle, ribbonSource.Handle, 0, 0, 0, 0, NativeConstants.SWP_NOACTIVATE | NativeConstants.SWP_NOMOVE | NativeConstants.SWP_NOSIZE);
                }
            }
        }

        private IntPtr GetPopupHwnd()
        {
            // Zero when there is no child or the child is not yet shown in an HwndSource.
            if (Child != null)
            {
                HwndSource hwndSource = PresentationSource.FromVisual(Child) as HwndSource;
                if (hwndSource != null)
                {
                    return hwndSource.Handle;
                }
            }
            return IntPtr.Zero;
        }

        private void InstallCbtHook()
        {
            // At most one hook is installed per popup. It is thread-local (current thread id, no
            // module handle) and removed in OnClosed, and the delegate field stays set for as long
            // as the hook does.
            if (_cbtHook == IntPtr.Zero)
            {
                // To enusre private delegate _cbtHookProc not be collected
                _cbtHookProc = new NativeMethods.HookProc(CbtHookCallback);
                _cbtHook = NativeMethods.SetWindowsHookEx(NativeMethods.HookType.WH_CBT, _cbtHookProc, IntPtr.Zero, NativeMethods.GetCurrentThreadId());
            }
        }

        private void UninstallCbtHook()
        {
            if (_cbtHook != IntPtr.Zero)
            {
                NativeMethods.UnhookWindowsHookEx(_cbtHook);
                _cbtHook = IntPtr.Zero;
                _cbtHookProc = null;
            }
        }

        /// <summary>
        /// On window activation, a non-WPF window of this process owned by this popup's window is
        /// re-owned to the window returned by gcedGetDalvivoFrameHwnd. This happens only while that
        /// window is disabled.
        /// </summary>
        private IntPtr CbtHookCallback(int code, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                // HCBT_ACTIVATE
                if (code == 5)
                {
                    IntPtr hwnd = wParam;
                    if (NativeMethods.IsWindowInCurrentProcess(hwnd))   // Avoid performance penalty
                    {
                        if (HwndSource.FromHwnd(hwnd) == null)    // Ignore WPF window 
                        {
                            IntPtr hOwner = GetPopupHwnd();
                            if (hOwner != IntPtr.Zero)
                            {
                                IntPtr newParnet = NativeMethods.GetWindowLongPtr(hwnd, NativeConstants.GWL_HWNDPARENT);
                                if (newParnet == hOwner)
                                {
                                    IntPtr mainWind = NativeMethods.gcedGetDalvivoFrameHwnd();
                                    if (mainWind != IntPtr.Zero && !NativeMethods.IsWindowEnabled(mainWind))
                                    {
                                        NativeMethods.SetWindowLongPtr(hwnd, NativeConstants.GWL_HWNDPARENT, mainWind);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Every exception above is swallowed, so the next hook in the chain is always called.
            return NativeMethods.CallNextHookEx(_cbtHook, code, wParam, lParam);
        }

        private IntPtr PopupWndProc(IntPtr handlePtr, int msg, IntPtr wParam, IntPtr lParam, ref bool isHandled)
        {
            if (handlePtr == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            switch (msg)
            {
                // Message 875 is answered with the gcedGetDalvivoFrameHwnd handle and marked
                // handled, so WPF does no further processing of it.
                case 875:
                    isHandled = true;
                    IntPtr mainHwnd = NativeMethods.gcedGetDalvivoFrameHwnd();
                    return mainHwnd;
                case 0x0006: // WM_ACTIVATE
                case 0x0008: // WM_KILLFOCUS
                    // A pinned popup that loses activation (low word 0, WA_INACTIVE) or focus gets
                    // bit 0x08000000 set and drops just below the ribbon window. An unpinned popup
                    // starts polling unless another popup contains it.
                    if (DalvivoPopupPinOpen)
                    {
                        //One of these trigger can switch popup from unpin to pin.
                        if (((msg == 0x0006 && RibbonUtil.Loword(wParam.ToInt32()) == 0) ||
                           msg == 0x0008))
                        {
                            NativeMethods.SetWindowLongPtr(handlePtr, NativeConstants.GWL_EXSTYLE, NativeMethods.GetWindowLongPtr(handlePtr, NativeConstants.GWL_EXSTYLE).ToInt32() | 0x08000000);
                            SetWinPosAfRibbonControl(handlePtr);
                        }
                    }
                    else
                    {
                        if (!IsContainPopup())
                            StartToClosePopup();
                    }
                    break;
                case 0x001C: // WM_ACTIVATEAPP
                    // When the application is activated, a pinned popup is made non-topmost. When
                    // it is deactivated, an unpinned popup closes at once without waiting for the
                    // timers.
                    if (DalvivoPopupPinOpen && (wParam.ToInt32() == NativeConstants.TRUE))
                    {
                        NativeMethods.SetWindowPos(handlePtr, NativeConstants.HWND_NOTOPMOST, 0, 0, 0, 0, NativeConstants.SWP_NOACTIVATE | NativeConstants.SWP_NOMOVE | NativeConstants.SWP_NOSIZE);
                    }
                    else if (!this.DalvivoPopupPinOpen && wParam.ToInt32() == NativeConstants.FALSE)
                    {
                        Close();
                    }
                    break;
                case 0x0201: // WM_LBUTTONDOWN
                case 0x0204: // WM_RBUTTONDOWN
                case 0x0207: // WM_MBUTTONDOWN
                    if (DalvivoPopupPinOpen)
                    {
                        // A mouse button pressed on a pinned popup clears the bit again.
                        NativeMethods.SetWindowLongPtr(handlePtr, NativeConstants.GWL_EXSTYLE, NativeMethods.GetWindowLongPtr(handlePtr, NativeConstants.GWL_EXSTYLE).ToInt32() & ~0x08000000);
                    }
                    break;
            }
            // isHandled is left false here, so WPF keeps default processing of every message
            // except 875.
            return IntPtr.Zero;
        }

        protected override void OnClosed(EventArgs e)
        {
            // The CBT hook lives only from OnOpened to OnClosed. Timers are stopped here as well
            // because IsOpen can be cleared without going through Close.
            UninstallCbtHook();
            base.OnClosed(e);
            StopCheckCloseTimer();
            StopCloseTimer();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the popup only starts polling; the close still waits for IsEnableClose and
            // CloseDelay.
            StartToClosePopup();
        }


        // Don't Call directly
        private void CheckCloseTimer_Tick(object sender, EventArgs e)
        {
            // A tick that finds closing allowed hands over to the close timer. StartCloseTimer
            // stops this timer, so the two timers take turns rather than run together.
            if (IsEnableClose)
            {
                StartCloseTimer();
            }
        }

        private void StartCheckCloseTimer()
        {
            if (_checkCloseTimer == null)
            {
                _checkCloseTimer = new Timer();
                _checkCloseTimer.Interval = 100;
                _checkCloseTimer.Tick += new EventHandler(CheckCloseTimer_Tick);
            }
            // The guard keeps repeated calls from restarting a running timer.
            if (!_checkCloseTimer.Enabled)
            {
                _checkCloseTimer.Start();
            }
        }

        private void StopCheckCloseTimer()
        {
            if ((_checkCloseTimer != null) &&
                _checkCloseTimer.Enabled)
            {
                _checkCloseTimer.Stop();
            }
        }

        // Don't call directly
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            NativeMethods.POINT lpPoint;
            // Refreshes the cursor position before the final check.
            NativeMethods.GetCursorPos(out lpPoint);
            _mousePos.X = lpPoint.X;
            _mousePos.Y = lpPoint.Y;

            // If closing is no longer allowed, for example because the cursor came back, the
            // countdown is dropped and polling resumes. Otherwise Close hides the popup and stops
            // both timers.
            if (!IsEnableClose)
            {
                if (_closeTimer != null)
                {
                    _closeTimer.Stop();
                }

                StartCheckCloseTimer();
            }
            else if (IsOpen && IsEnableClose)
            {
                Close();
            }
        }

        /// <summary>
        /// For example, setting CloseDelay to 1000 after the first countdown still waits 500 ms,
        /// because the interval is read only when the timer is created.
        /// </summary>
        private void StartCloseTimer()
        {
            StopCheckCloseTimer();
            if (_closeTimer == null)
            {
                _closeTimer = new Timer();
                _closeTimer.Interval = CloseDelay;
                _closeTimer.Tick += new EventHandler(CloseTimer_Tick);
            }
            if (!_closeTimer.Enabled)
            {
                _closeTimer.Start();
            }
        }

        private void StopCloseTimer()
        {
            // Stopped rather than disposed, so the same timer and handler serve the next
            // countdown.
            if ((_closeTimer != null) &&
                _closeTimer.Enabled)
            {
                _closeTimer.Stop();
            }
        }

    }
}
