/*
 * Moves the command-line bar between the main window and floating document windows as documents
 * are created, activated, destroyed, floated and docked again. While a floating document window is
 * current, this singleton docks the bar's FloatingPanel at that window's top or bottom edge and
 * makes that window its owner. The bar's width is capped at 80% of the window and the bar is
 * centred. Otherwise it hands the bar back to CmdLineAnchorController with the stored main-window
 * context and width ratio. _cacheCmdLineWidth remembers the bar width from outside a floating
 * frame so it can be restored later, and moves and resizes keep the panel on its edge and inside
 * the screens' working areas.
 */
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using System;
using System.Windows;
using System.Windows.Interop;
using DocumentCollectionEventArgs = Solvania.Renvevel.ApplicationServices.DocumentCollectionEventArgs;

namespace Solvania.Renvevel.Windows.Layout
{
    using ApplicationServices.Core;
    using ViewModel.CommandLine;

    internal class CmdLineAnchorMTopController : AnchorMTopControllerBase
    {
        #region Constants

        /// <summary>
        /// Fraction of the frame width kept as the minimum total side margin in GetTopLeftPos; half
        /// of it goes on the left.
        /// </summary>
        private static readonly double _widthDipRatio = 0.2; //设置的Command相对于MainFrame的宽度
        /// <summary>
        /// Cap on the bar width as a fraction of the floating frame width.
        /// </summary>
        public const double _maxWidthRatio = 0.8;
        #endregion Constants

        #region Data Members

        /// <summary>
        /// Bar width last seen while not anchored on a floating frame;
        /// GetCmdLinePtByAnchorDirection never makes the bar wider than this.
        /// </summary>
        private static double _cacheCmdLineWidth;

        #endregion Data Members

        #region Single
        private static CmdLineAnchorMTopController _instance;

        public static CmdLineAnchorMTopController Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new CmdLineAnchorMTopController();
                return _instance;
            }
        }

        /// <summary>
        /// Because the handlers are subscribed in the private constructor, they exist from the
        /// first use of Instance and are never removed.
        /// </summary>
        private CmdLineAnchorMTopController()
            : base()
        {
            //DocumentCreated事件
            Application.DocumentManager.DocumentCreated += OnDocumentCreated;
            //DocumentToBeDestroyed事件
            Application.DocumentManager.DocumentToBeDestroyed += OnDocumentToBeDestroyed;//删除窗口前执行
            //DocumentActivated活跃事件
            Application.DocumentManager.DocumentActivated += OnDocumentActivated; //窗口活跃，通过判断活跃窗口是否是浮动，如果浮动则吸附
            PanelDockManager.FloatingWindowMoveEvent += PanelDockManager_FloatingWindowMoveEvent;//窗口移动事件
            PanelDockManager.FloatingWindowDocked += PanelDockManager_FloatingWindowDocked;
            PanelDockManager.FloatingWindowDestroy += PanelDockManager_FloatingWindowDestroy;
            PanelDockManager.MainWindowToFloat += PanelDockManager_MainWindowToFloat;
        }
        
        private void PanelDockManager_MainWindowToFloat(object sender, EventArgs e)
        {
            OnMainWindowToFloat();
        }

        private void PanelDockManager_FloatingWindowDestroy(object sender, EventArgs e)
        {
            OnFloatingWindowDestroy();
        }

        private void PanelDockManager_FloatingWindowDocked(object sender, EventArgs e)
        {
            OnFloatingWindowDocked();
        }

        private void PanelDockManager_FloatingWindowMoveEvent(object sender, EventArgs e)
        {
            OnFloatingWindowMove();
        }
        #endregion Single

        #region 虚方法
        protected override void DockPanelFinish(bool bTop)
        {
            ResetWndCmdAnchorContext(bTop);
        }

        protected override Point CalcAnchorPt(bool bTop)
        {
            return GetCmdLinePtByAnchorDirection(bTop);
        }

        #endregion 虚方法

        #region Event Implements

        /// <summary>
        /// A new document is handled as docked in the main window, so the bar is handed back there.
        /// </summary>
        private void OnDocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            MoveCmdBarToMainWindow();
        }

        /// <summary>
        /// Order matters here. History popup handling is switched on for an anchored bar before the
        /// move and off after it, and the panel is re-owned to the new document window before
        /// moving. The width is cached only while the bar is not already sized by a floating frame,
        /// so the 80% cap never overwrites the remembered width.
        /// </summary>
        private void OnDocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            CmdLineBarControl cmdControl = CommandLineService.CmdLineBarControl;
            if (cmdControl == null)
                return;
            var state = PanelDockManager.GetDockState(cmdControl);
            if (IsAnchoredState(state))
            {
                cmdControl.ActiveDocTempHistoryPopupHandle(true);
            }
            SetFloatingPanelOwner(false);
            // always cache the cmdline width
            if (!IsAnchoredOnFloatingFrame())
                _cacheCmdLineWidth = cmdControl.ActualWidth;
            if (InternalUtils.IsCurDocWindowFloating())
                MoveCmdLineInFloatingFrame();
            else
                MoveCmdBarToMainWindow();
            cmdControl.ActiveDocTempHistoryPopupHandle(false);
        }

        /// <summary>
        /// Before a floating document window goes away, the panel is re-owned to the main window so
        /// that it is not destroyed together with its owner.
        /// </summary>
        private void OnDocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            CmdLineBarControl cmdControl = CommandLineService.CmdLineBarControl;
            if (e.Document == null || cmdControl == null)
                return;
            if (InternalUtils.IsCurDocWindowFloating())
                SetFloatingPanelOwner(true);
        }

        /// <summary>
        /// True only while the bar's state has a floating-drawing edge flag and this controller
        /// still holds a docked panel.
        /// </summary>
        private bool IsAnchoredOnFloatingFrame()
        {
            if (CommandLineService.CmdLineBarControl == null)
                return false;
            var state = PanelDockManager.GetDockState(CommandLineService.CmdLineBarControl);
            return (state.HasFlag(DockState.AnchoredFloatingDrawingBottom) || state.HasFlag(DockState.AnchoredFloatingDrawingTop))
                && _anchoredPanel != null;
        }

        /// <summary>
        /// Overload for main-window contexts: a NaN WidthRatio counts as invalid, just like null.
        /// </summary>
        private bool IsAnchorContextValid(AnchorContext anchorInfo)
        {
            if (anchorInfo == null || double.IsNaN(anchorInfo.WidthRatio))
            {
                //WndCmdAnchorContext has been change to null
                return false;
            }
            return true;
        }

        private bool IsMainWindowIconic()
        {
            if (Application.MainWindow == null)
                return false;
            return NativeMethods.IsIconic(Application.MainWindow.Handle);
        }
        #endregion Event Implements

        #region Implements

        /// <summary>
        /// Sets the Win32 owner of the bar's FloatingPanel to the current floating document window
        /// when bMainframe is false and one floats, and to the main window otherwise. Hide and Show
        /// follow so that the panel's stacking order follows the new owner. For the main window
        /// this happens only when the owner actually changes, while the floating case always does
        /// it.
        /// </summary>
        internal void SetFloatingPanelOwner(bool bMainframe)
        {
            if (CommandLineService.CmdLineBarControl == null)
                return;
            FloatingPanel floating = CommandLineService.CmdLineBarControl.Parent as FloatingPanel;

            if (floating == null)
                return;
            WindowInteropHelper helper = new WindowInteropHelper(floating);
            if (!bMainframe && InternalUtils.IsCurDocWindowFloating())
            {
                helper.Owner = InternalUtils.GetCurDocWindowHandle();
                floating.Hide();
                floating.Show();
            }
            else
            {
                if (helper.Owner != Application.MainWindow.Handle)
                {
                    helper.Owner = Application.MainWindow.Handle;
                    //update window's zindex
                    floating.Hide();
                    floating.Show();
                }
            }
        }

        /// <summary>
        /// Re-docks the bar into the current floating frame only when its state is a specific
        /// anchored state; None and every non-anchored state return early, and the edge comes from
        /// IsTopAnchored.
        /// </summary>
        internal void MoveCmdLineInFloatingFrame()
        {
            CmdLineBarControl cmdControl = CommandLineService.CmdLineBarControl;
            if (cmdControl == null)
                return;
            if (!InternalUtils.IsCurDocWindowFloating())
                return;
            DockState dockPos = PanelDockManager.GetDockState(cmdControl);
            if (IsNoneState(dockPos) || (!IsAnchoredState(dockPos) && !IsNoneState(dockPos)))
                return;
            else
            {
                MoveCmdBarToFloatingFrame(cmdControl, IsTopAnchored(dockPos));
            }
        }

        /// <summary>
        /// Resizes the bar before computing the position because GetTopLeftPos centres using the
        /// bar's current size. Example: cached width 900 and frame width 1000 give min(900, 800) =
        /// 800.
        /// </summary>
        private Point GetCmdLinePtByAnchorDirection(bool bTop)
        {
            CmdLineBarControl cld = CommandLineService.CmdLineBarControl;
            if (cld == null)
                return _invalidDoublePoint;
            Rect rc = GetAnchorRect();
            if (rc.IsEmpty)
                return _invalidDoublePoint;
            double newItemWidth = _maxWidthRatio * rc.Width;
            double finalWidth = GetMinValue(_cacheCmdLineWidth, newItemWidth);
            cld.Panel_OnSize(finalWidth, -1);
            return GetTopLeftPos(rc, bTop);
        }

        /// <summary>
        /// Skips bars that are not anchored. A minimized document window gets the off-screen
        /// sentinel instead of a computed point, and a point that cannot be computed aborts after
        /// only the owner has changed.
        /// </summary>
        private void MoveCmdBarToFloatingFrame(CmdLineBarControl commandLine, bool isTop)
        {
            if (commandLine == null)
                return;
            DockState dockPos = PanelDockManager.GetDockState(commandLine);
            if (!IsAnchoredState(dockPos))
                return;
            SetFloatingPanelOwner(false);
            // The direction depends only on whether the AnchoredTop flag is set in the state.
            FloatingWindowAnchorContext context = new FloatingWindowAnchorContext(dockPos.HasFlag(DockState.AnchoredTop)? OrientationEnum.EnTop : OrientationEnum.EnBottom);
            context.IsSeparate = false;
            if (IsFloatWindowIconic())
                context.AnchorToPt = _invalidIntPoint;
            else
            {
                Point anchorToPt = GetCmdLinePtByAnchorDirection(isTop);
                if (anchorToPt.Equals(_invalidDoublePoint))
                    return;
                context.AnchorToPt = anchorToPt;
            }

            PanelDockManager.ChangeCommandLinePos(commandLine, CmdLineAnchorMTopController.Instance, context);
        }

        /// <summary>
        /// Returns the bar to the main window. The owner is reset in every case, but the rest runs
        /// only while the bar is docked on a floating frame. The stored main-window context is
        /// reused, with its point replaced by the off-screen sentinel when the main window is
        /// minimized and the width rescaled from its ratio. Example: ratio 0.5 and a dock rect 1200
        /// wide give 600.
        /// </summary>
        private void MoveCmdBarToMainWindow()
        {
            var cmdControl = CommandLineService.CmdLineBarControl;
            if (cmdControl == null)
                return;
            SetFloatingPanelOwner(true);
            DockState state = PanelDockManager.GetDockState(cmdControl);
            if (!IsAnchoredState(state) || !IsAnchoredOnFloatingFrame())
                return; //不是已吸附的状态，后面的代码不用执行
            AnchorContext context = CmdLineAnchorController.Instance.GetAnchorContext();
            if (context == null)
                return;
            if (IsMainWindowIconic())
                context.AnchorToPt = _invalidIntPoint;
            Rect rect = Solvania.Renvevel.Util.GetDockRect();
            if (!rect.IsEmpty && IsAnchorContextValid(context))
            {
                var newItemWidth = context.WidthRatio * rect.Width;
                //use ratio
                CommandLineService.CmdLineBarControl.Panel_OnSize(newItemWidth, -1);
            }
            PanelDockManager.ChangeCommandLinePos(cmdControl, CmdLineAnchorController.Instance, context);
        }

        /// <summary>
        /// Centres the bar in the frame but keeps at least 10% of the frame width as the left
        /// margin, then clamps to the union of working areas. The bottom goes no lower than the
        /// screens, Top no higher than their top, and Left keeps at least a tenth of the bar on
        /// screen. Example: frame Left 0, width 1000, bottom 800, bar 600 by 50, screens bottom
        /// 780, bottom edge: offset max(200, 100) = 200, point (200, 730).
        /// </summary>
        private Point GetTopLeftPos(Rect frameRectOfDip, bool bTop)
        {
            Size cmdLineSize = CommandLineService.CmdLineBarControl.GetPanelSize();
            Rect screenBoundsOfDip = Solvania.Renvevel.ThisExpand.Pixel2DIP(GetScreenBounds());
            if (cmdLineSize.IsEmpty || screenBoundsOfDip.IsEmpty)
                return _invalidIntPoint;
            var bottom = GetMinValue(frameRectOfDip.Bottom, screenBoundsOfDip.Bottom);
            var widthOffset = GetMaxValue((frameRectOfDip.Width - cmdLineSize.Width)/2, _widthDipRatio * frameRectOfDip.Width/2);
            var top = bTop ? frameRectOfDip.Top : bottom - cmdLineSize.Height;
            var left = frameRectOfDip.Left + widthOffset;
            Point pt = new Point(left, top);
            pt.Y = GetMaxValue(screenBoundsOfDip.Top, pt.Y);
            pt.X = GetMinValue(pt.X, screenBoundsOfDip.Right - cmdLineSize.Width / 10);
            pt.X = GetMaxValue(screenBoundsOfDip.Left, pt.X);
            return pt;
        }

        /// <summary>
        /// An existing main-window context is left untouched; SetfaultAnchorContext is called with
        /// the edge just docked to only when there is none.
        /// </summary>
        private void ResetWndCmdAnchorContext(bool bAnchorTop)
        {
            if (CmdLineAnchorController.Instance.GetAnchorContext() == null)
            {
                CmdLineAnchorController.Instance.SetfaultAnchorContext(bAnchorTop);
            }
        }

        #endregion Implements

        #region override


        /// <summary>
        /// The size handlers are hooked on the same panel as the base Closed handler and removed
        /// before the field is cleared.
        /// </summary>
        protected override void RegisterAnchorEvent(bool bLoad)
        {
            if (_anchoredPanel == null)
                return;
            if (bLoad)
            {
                _anchoredPanel.SizeChanged += FloatingPanel_OnSizeChanged;
                _anchoredPanel.SizeChanging += AnchoredWindow_SizeChanging;

            }
            else
            {
                _anchoredPanel.SizeChanged -= FloatingPanel_OnSizeChanged;
                _anchoredPanel.SizeChanging -= AnchoredWindow_SizeChanging;
            }
        }

        /// <summary>
        /// Whenever the drag would snap to the floating frame, DeleteContextInfo is called on
        /// CmdLineAnchorController; a drag that does not snap leaves it alone.
        /// </summary>
        public override DockContext OnMoving(DragingInfo dragInfo)
        {
            DockContext context = base.OnMoving(dragInfo);

            if (context != null)
            {
                MoveToAnchor();
            }

            return context;
        }

        public override bool DockPanel(object target, DockContext dockContext)
        {
            return base.DockPanel(target, dockContext);
        }

        private void MoveToAnchor()
        {
            CmdLineAnchorController.Instance.DeleteContextInfo();
        }

        /// <summary>
        /// Follows the floating document window. If it is minimized, the panel is sent to the
        /// off-screen sentinel; otherwise it moves to the recomputed edge point. With no docked
        /// panel, the bar is re-docked through MoveCmdLineInFloatingFrame instead.
        /// </summary>
        internal void OnFloatingWindowMove()
        {
            CmdLineBarControl cmdControl = CommandLineService.CmdLineBarControl;
            if (cmdControl == null)
                return;
            var state = PanelDockManager.GetDockState(cmdControl);
            if (!IsAnchoredState(state))
                return;
            // always cache the cmdline width
            if (!IsAnchoredOnFloatingFrame())
                _cacheCmdLineWidth = cmdControl.ActualWidth;
            if (_anchoredPanel != null)
            {
                if (IsFloatWindowIconic())
                {
                    _anchoredPanel.Left = _invalidIntPoint.X;
                    _anchoredPanel.Top = _invalidIntPoint.Y;
                    return;
                }
                Point pt = GetCmdLinePtByAnchorDirection(IsTopAnchored(state));
                if (!pt.Equals(_invalidDoublePoint))
                {
                    _anchoredPanel.Left = pt.X;
                    _anchoredPanel.Top = pt.Y;
                    return;
                }
            }
            else
            {
                //anchor restore
                MoveCmdLineInFloatingFrame();
            }
        }

        internal void OnFloatingWindowDocked()
        {
            MoveCmdBarToMainWindow();
        }

        internal void OnFloatingWindowDestroy()
        {
            SetFloatingPanelOwner(true);
        }

        /// <summary>
        /// When the document floats, the bar is re-owned to it and, if anchored, repositioned
        /// through ChangeCommandLinePos with only an edge and no point; here any state carrying the
        /// Anchored flag qualifies, including the bare Anchored value.
        /// </summary>
        internal void OnMainWindowToFloat()
        {
            CmdLineBarControl cmdControl = CommandLineService.CmdLineBarControl;
            if (cmdControl == null || !InternalUtils.IsCurDocWindowFloating())
                return;
            SetFloatingPanelOwner(false);
            DockState state = PanelDockManager.GetDockState(CommandLineService.CmdLineBarControl);
            if (!state.HasFlag(DockState.Anchored))
                return;
            FloatingWindowAnchorContext context = new FloatingWindowAnchorContext(state.HasFlag(DockState.AnchoredTop) ? OrientationEnum.EnTop : OrientationEnum.EnBottom);
            context.IsSeparate = false;
            PanelDockManager.ChangeCommandLinePos(cmdControl, CmdLineAnchorMTopController.Instance, context);
        }

        #endregion override

        #region Event Handles

        /// <summary>
        /// Keeps the panel centred on the frame while it is being resized. Example: frame Left 100
        /// and width 1000 with a new width of 600 give Left 300.
        /// </summary>
        private void AnchoredWindow_SizeChanging(object sender, SizeChangingEventArgs e)
        {
            Size size = e.Size;
            if (_anchoredPanel == null || !InternalUtils.IsCurDocWindowFloating() || size.IsEmpty)
                return;
            Rect rc = GetAnchorRect();
            _anchoredPanel.Left = rc.Left + rc.Width / 2 - size.Width / 2;
        }

        private void FloatingPanel_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            Size newSize = e.NewSize;
            if (_anchoredPanel == null || !InternalUtils.IsCurDocWindowFloating() || newSize.IsEmpty)
                return;
            double width = newSize.Width;
            double height = newSize.Height;
            // Zero or negative sizes are ignored.
            if (width <= 0 || height <= 0)
                return;
            Rect rc = this.GetAnchorRect();
            // A left-button resize with the mouse captured inside the panel counts as a user
            // resize: SetDefaultWidthRatio is called on the main-window controller and the new
            // width becomes the cached width.
            bool isInResizing = _anchoredPanel.IsMouseCaptureWithin && (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Left);
            if (isInResizing)
            {
                CmdLineAnchorController.Instance.SetDefaultWidthRatio();
                _cacheCmdLineWidth = width;
            }
            bool isHeightChanged = !height.Equals(e.PreviousSize.Height);
            DockState state = PanelDockManager.GetDockState(_anchoredPanel);
            // When docked at the bottom, a height change keeps the bottom edge fixed at the lower
            // of the frame and screen bottoms. Example: frame bottom 800, screens bottom 780 and
            // height 60 give Top 720.
            if (IsBottomAnchored(state) && isHeightChanged)
            {
                var adjustedMaxBottom = rc.Bottom;
                var screenBoundsOfDip = Solvania.Renvevel.ThisExpand.Pixel2DIP(GetScreenBounds());
                if (!screenBoundsOfDip.IsEmpty)
                {
                    adjustedMaxBottom = GetMinValue(screenBoundsOfDip.Bottom, adjustedMaxBottom);
                }
                _anchoredPanel.Top = adjustedMaxBottom - height;
            }
        }

        /// <summary>
        /// Grows the running bounds outward so they include rectArea.
        /// </summary>
        private void getValidRectangle(System.Drawing.Rectangle rectArea,
            ref double left, ref double top, ref double right, ref double bottom)
        {
            if (rectArea.Top < top)
            {
                top = rectArea.Top;
            }
            if (rectArea.Left < left)
            {
                left = rectArea.Left;
            }
            if (rectArea.Bottom > bottom)
            {
                bottom = rectArea.Bottom;
            }
            if (rectArea.Right > right)
            {
                right = rectArea.Right;
            }
        }

        /// <summary>
        /// True while any bound still holds its starting sentinel, meaning no rectangle was merged.
        /// </summary>
        private bool IsRectEmpty(double left, double top, double right, double bottom)
        {
            if (left.Equals(double.MaxValue) || right.Equals(double.MinValue)
                || bottom.Equals(double.MinValue) || top.Equals(double.MaxValue))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Union of every screen's working area, in the units Screen reports; Rect.Empty when there
        /// are no screens.
        /// </summary>
        private Rect GetScreenBounds()
        {
            double left = double.MaxValue;
            double top = double.MaxValue;
            double right = double.MinValue;
            double bottom = double.MinValue;
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                getValidRectangle(screen.WorkingArea, ref left, ref top, ref right, ref bottom);
            }
            if (IsRectEmpty(left, top, right, bottom))
            {
                return Rect.Empty;
            }

            return new Rect(left, top, right - left, bottom - top);
        }

        private double GetMinValue(double valOne, double valTwo)
        {
            return Math.Min(valOne, valTwo);
        }

        private double GetMaxValue(double valOne, double valTwo)
        {
            return Math.Max(valOne, valTwo);
        }
        
        
#endregion Event Handles
    }
}
