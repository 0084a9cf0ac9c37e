/*
 * Runs the drag of a command line or print preview panel. StartDrag puts the panel in a floating
 * window, or reuses the window that already owns it, and captures the mouse. Each mouse move
 * computes a window position from the cursor, clamped to the current screen's working area, and
 * asks the controllers registered for the panel type, in order, for a dock context. The first
 * context returned wins: its Display sets the drag window's opacity, and an anchor context snaps
 * the window to its anchor point. Mouse-up or lost capture ends the drag, commits it to the winner
 * or raises CommitMoveEvent, then calls EndMove on every controller. All state is static and
 * covers one drag at a time.
 */
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ViewModel;
using Solvania.Renvevel.ViewModel.CommandLine;
using Solvania.Renvevel.ViewModel.FullScreenTip;
using Solvania.Renvevel.ViewModel.PrintPreview;
using Solvania.Renvevel.Windows;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using static System.Net.Mime.MediaTypeNames;
using GsApplication = Solvania.Renvevel.ApplicationServices.Application;
using PrintPreviewControl = Solvania.Renvevel.ViewModel.PrintPreview.PrintPreviewControl;

namespace Solvania.Renvevel.Windows.Layout
{
    /// <summary>
    /// manages the dragging and docking of panels
    /// </summary>
    internal static class PanelDockManager
    {
        #region inner class

        /// <summary>
        /// Floating window created for panels that have no owner window; every instance is tracked
        /// in _containerPanels while open.
        /// </summary>
        private class ContainerPanel : FloatingPanel
        {
            protected override void OnClosed(EventArgs e)
            {
                base.OnClosed(e);

                // Clearing Content detaches the hosted panel from the closed window so it can be
                // parented elsewhere.
                Content = null;

                // Ends tracking, so the list holds only open container windows.
                _containerPanels.Remove(this);
            }
        }
        /// <summary>
        /// the type of Panels which is supposed to be moved
        /// this is used to get the proper movement we needed
        /// </summary>
        public enum PanelType : int
        {
            /// <summary>
            /// Any object that is neither CmdLineBarControl nor PrintPreviewControl maps here; no
            /// controller list is registered for None, so such objects never dock.
            /// </summary>
            None,
            CommandLine,
            PrintPreview
        }

        #endregion

        #region event

        /// <summary>
        /// CommitMoveEvent is raised with the dragged element as sender when a drag ends without
        /// docking; the other events are raised with a null sender by the On methods below.
        /// </summary>
        public static event EventHandler CommitMoveEvent;
        public static event EventHandler MainWindowMoveEvent;
        public static event EventHandler FloatingWindowMoveEvent;
        public static event EventHandler FloatingWindowDocked;
        public static event EventHandler FloatingWindowDestroy;
        public static event EventHandler MainWindowToFloat;
        #endregion
        #region variables and properties

        /// <summary>
        /// Mainframe is moving
        /// 锚点状态下，是命令执行中，处于模态；如果不禁用，该状态下可拖动焦点；处于永久状态下
        /// </summary>
        public static bool IsDragCmdLine
        {
            get
            {
                // True only during a command line drag, because FinshDrag clears _dragElement.
                if (_dragElement is CmdLineBarControl)
                {
                    return true;
                }

                return false;
            }
        }
        public static bool IsPrintPreview
        {
            get
            {
                // Kept in sync by the print preview subscription in the static constructor.
                return _isPrintPreview;
            }
        }
        public static bool IsFullScreen
        {
            get
            {
                // Kept in sync by the full screen subscription in the static constructor.
                return _isFullScreen;
            }
        }
        #region private variables

        /// <summary>
        /// Panel being dragged; null when no drag is active.
        /// </summary>
        static object _dragElement;
        /// <summary>
        /// Window that actually moves during the drag: either the panel's own owner window or a new
        /// ContainerPanel.
        /// </summary>
        static System.Windows.Window _dragWindow;

        static IDockController _dockController;
        /// <summary>
        /// The winning controller and its context from the latest ProcessMoving, consumed by
        /// CommitDragResult and cleared after the drag.
        /// </summary>
        static DockContext _dockContext;//LastContext
        static PanelType _dragPanelType = PanelType.None;
        /// <summary>
        /// Cursor position at drag start, in DIPs; mouse moves are measured from it.
        /// </summary>
        static Point _cursorOriginPos;
        static Point _dragWindowOriginPos;
        /// <summary>
        /// Set from LOCKUI at drag start; when true, holding Ctrl does not cancel docking.
        /// </summary>
        static bool _bLockedUI = false;
        static bool _isPrintPreview = false;
        static bool _isFullScreen = false;

        /// <summary>
        /// 保存被隐藏后需要恢复的面板
        /// </summary>
        static readonly Dictionary<object, bool> _recoveryItems = new Dictionary<object, bool>();
        /// <summary>
        /// 应用程序锁自定义窗口
        /// </summary>
        static readonly List<ContainerPanel> _containerPanels = new List<ContainerPanel>();
        /// <summary>
        /// Controllers per panel type, in the order they are asked during a move.
        /// </summary>
        static readonly Dictionary<PanelType, List<IDockController>> _panelControllers = new Dictionary<PanelType, List<IDockController>>();
        
        #endregion

        #region DependencyProperty

        /// <summary>
        /// the dependencyProperty of DockState
        /// </summary>
        public static readonly DependencyProperty DockStateProperty = DependencyProperty.RegisterAttached(
                                                                        "DockState",
                                                                        typeof(DockState),
                                                                        typeof(PanelDockManager),
                                                                        new FrameworkPropertyMetadata(
                                                                            DockState.None,
                                                                            FrameworkPropertyMetadataOptions.AffectsRender));

        #endregion

        #endregion

        #region teams

        #region constructors

        static PanelDockManager()
        {
            // Both panel types are registered before any drag can start.
            RegisterPanelController(PanelType.CommandLine);
            RegisterPanelController(PanelType.PrintPreview);

            // The flags follow these services for the life of the process; the handlers are never
            // removed.
            GcWindowsService.EnablePrintPreviewEvent += (enable) => { _isPrintPreview = enable; };
            FullScreenTipService.EnterFullScreenEvent += (enter) => { _isFullScreen = enter; };
        }

        #endregion

        #region registors

        /// <summary>
        /// register the PanelController
        /// </summary>
        /// <param name="type"></param>
        static void RegisterPanelController(PanelType type)
        {
            // Each type is registered once; later calls leave the existing list untouched.
            if (_panelControllers.ContainsKey(type))
            {
                return;//already one
            }

            if (type == PanelType.CommandLine)
            {
                List<IDockController> controllers = new List<IDockController>();
                // Registration order is priority: the anchor controller is asked first, main frame
                // docking second, and the MTop anchor last.
                RegisterController(CmdLineAnchorController.Instance, controllers);
                RegisterController(MainframeDockController.Instance, controllers);
                RegisterController(CmdLineAnchorMTopController.Instance, controllers);
                _panelControllers.Add(type, controllers);
            }
            else if (type == PanelType.PrintPreview)
            {
                // Print preview gets only anchor controllers, so it never docks into the main
                // frame.
                List<IDockController> controllers = new List<IDockController>();
                RegisterController(PrintPreviewAnchorController.Instance, controllers);
                RegisterController(PrintPreviewAnchorMTopController.Instance, controllers);
                _panelControllers.Add(type, controllers);
            }
        }

        static void RegisterController(IDockController dockController,
                                       List<IDockController> controllers)
        {
            // Null arguments are ignored.
            if (dockController == null
                || controllers == null)
            {
                return;
            }

            // Duplicates are skipped, so no controller is asked twice per move.
            if (!controllers.Contains(dockController))
            {
                controllers.Add(dockController);
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Close the given panel(which is typed CmdLine or PrintPreview)
        /// </summary>
        /// <param name="target"></param>
        public static void ClosePanel(object target)
        {
            if (target == null)
            {
                return;
            }

            PanelType type = GetPanelType(target);
            List<IDockController> controllers;
            // Type None has no entry, so unknown objects skip straight to closing their window.
            if (_panelControllers.TryGetValue(type, out controllers))
            {
                foreach (IDockController dockController in controllers)
                {
                    // Every controller is asked; those not holding the target return false and
                    // change nothing.
                    dockController.UndockPanel(target);
                }
            }

            DependencyObject targetDependency = target as DependencyObject;
            var ownerWindow = (targetDependency != null) ? targetDependency.GetOwnerWindow() : null;
            // If the owner is a ContainerPanel, its OnClosed clears the content and drops it from
            // tracking.
            ownerWindow?.Close();
        }

        /// <summary>
        /// 获取面板类型
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static PanelType GetPanelType(object target)
        {
            PanelType type = PanelType.None;
            if (target is CmdLineBarControl)
            {
                type = PanelType.CommandLine;
            }
            else if (target is PrintPreviewControl)
            {
                type = PanelType.PrintPreview;
            }
            else
            {
                type = PanelType.None;
            }

            return type;
        }

        /// <summary>
        /// Start dragging the given panel(which is typed CmdLine or PrintPreview)
        /// </summary>
        /// <param name="target"></param>
        public static void StartDrag(object target)
        {
            if (target == null)
            {
                return;
            }

            // PrepareDragOperation undocks the panel and positions its floating window before the
            // origin is recorded.
            PrepareDragOperation(target, GetPanelType(target));

            // Window origin is recorded in the same DIP space as _cursorOriginPos.
            _dragWindowOriginPos = new Point(_dragWindow.Left, _dragWindow.Top);

            // Handlers are attached only if capture succeeds; otherwise the window just floats
            // where it was placed and no drag follows.
            if (_dragWindow.CaptureMouse())
            {
                _dragWindow.MouseLeftButtonUp += DragWindow_OnMouseLeftButtonUp;
                _dragWindow.LostMouseCapture += DragWindow_OnLostMouseCapture;
                _dragWindow.MouseMove += DragWindow_OnMouseMove;

                InitLockUI();
            }
            else
            {
                _dragElement = null;
                _dragWindow = null;
                _dragPanelType = PanelType.None;
            }
        }

        static void InitLockUI()
        {
            _bLockedUI = false;
            // LOCKUI is read with 0 as the fallback.
            var lockUI = Util.GetSysVariableSafely<Int16>("LOCKUI", 0);
            // Locked when the value is positive and any bit of 0x0a is set: 2 gives locked, 1 does
            // not.
            if (lockUI > 0 && ((lockUI & 0x0a) != 0))
                _bLockedUI = true;
        }

        #endregion

        #region decoding movements of Panels

        /// <summary>
        /// 结束拖动
        /// </summary>
        static void FinshDrag()
        {
            // A second call after the drag finished finds _dragWindow null and returns.
            if (_dragWindow == null)
            {
                return;
            }

            // Handlers are removed before ReleaseMouseCapture so the release does not re-enter
            // FinshDrag through LostMouseCapture.
            _dragWindow.MouseLeftButtonUp -= DragWindow_OnMouseLeftButtonUp;
            _dragWindow.LostMouseCapture -= DragWindow_OnLostMouseCapture;
            _dragWindow.MouseMove -= DragWindow_OnMouseMove;
            _dragWindow.ReleaseMouseCapture();

            // Must run before the fields below are cleared, because it reads the element, window,
            // controller and context.
            CommitDragResult();

            _dragElement = null;
            _dragWindow = null;
            _dockController = null;
            _dockContext = null;
            List<IDockController> controllers;
            // _dragPanelType is still set here so EndMove reaches the right controllers; it is
            // reset only afterwards.
            if (_panelControllers.TryGetValue(_dragPanelType, out controllers))
            {
                foreach (IDockController dockController in controllers)
                {
                    dockController.EndMove();
                }
            }

            _dragPanelType = PanelType.None;
        }
        /// <summary>
        /// Moves the command line without a mouse drag, committing straight to the given controller
        /// and context.
        /// </summary>
        internal static void ChangeCommandLinePos(object targetWnd, IDockController dockController, DockContext dockContext)
        {
            PrepareDragOperation(targetWnd, PanelType.CommandLine);
            if (_dragWindow != null)
            {
                // 到锚点锚点前就把命令行隐藏
                _dragWindow.Top = int.MinValue;
                _dragWindow.Left = int.MinValue;
            }
            // Set after PrepareDragOperation, which clears both fields.
            _dockContext = dockContext;
            _dockController = dockController;


            // Commits immediately; no mouse handlers were attached, so FinshDrag only does the
            // commit and EndMove steps.
            FinshDrag();
        }
        /// <summary>
        /// 准备拖动的操作
        /// </summary>
        /// <param name="target"></param>
        /// <param name="type"></param>
        static void PrepareDragOperation(object target, PanelType type)
        {
            if (target == null)
            {
                return;
            }

            // Undocks the target from its controllers and returns the window that will move.
            _dragWindow = ConstructFloatPanel(target, type);

            //默认的dragwindow
            if (_dragWindow != null)
            {
                //将dragWindow设为浮动
                SetDockState(_dragWindow, DockState.Floating);
            }

            // The type is stored even when no window was made, so later lookups use the right
            // controller list.
            _dragPanelType = type;//设置为对应的Panel反应类型
            _dragElement = target;

            // reset the dockController & dockButton
            _dockController = null;
            _dockContext = null;
        }

        /// <summary>
        /// 构造一个浮动面板容器
        /// </summary>
        /// <param name="target"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        static System.Windows.Window ConstructFloatPanel(object target, PanelType type)
        {
            if (target == null)
            {
                return null;
            }

            FrameworkElement txt = target as FrameworkElement;

            // The cursor is read in pixels; the DIP copy becomes the drag origin.
            Point pt = Util.GetCursorPos(false);
            _cursorOriginPos = pt.Pixel2DIP();
            // PointFromScreen takes screen pixels, giving the cursor position inside the target.
            Point ptTarget = txt.PointFromScreen(pt);
            Size s = (txt as UIElement).RenderSize;
            // Ratios are clamped to [0,1]. For a target 200 wide with the cursor 50 in, ratioX is
            // 0.25; a cursor left of it gives 0.
            double ratioX = ptTarget.X / s.Width;

            if (ratioX < 0)
                ratioX = 0;
            if (ratioX > 1)
                ratioX = 1;

            double ratioY = ptTarget.Y / s.Height;
            if (ratioY < 0)
                ratioY = 0;
            if (ratioY > 1)
                ratioY = 1;

            List<IDockController> controllers;
            if (_panelControllers.TryGetValue(type, out controllers))
            {
                foreach (IDockController dockController in controllers)
                {
                    // Undocking first takes the target out of any docked host before it is put
                    // into a new window.
                    dockController.UndockPanel(target);
                }
            }

            System.Windows.Window ownerWnd = ((target is DependencyObject)
                ? (target as DependencyObject).GetOwnerWindow()
                : null);

            if (ownerWnd != null)
            {
                // A panel that already has an owner window, such as an already floating one, is
                // dragged in that window as it is.
                return ownerWnd;
            }

            ownerWnd = CreateContainerPanel();
            ownerWnd.Content = target;

            // The window is shown before it is positioned so its ActualWidth and ActualHeight hold
            // the laid-out size.
            ownerWnd.ShowModelessWindow();

            // Keeps the cursor on the same relative point: with ratioX 0.25 and width 200, Left is
            // the cursor X minus 50.
            ownerWnd.Left = _cursorOriginPos.X - (ownerWnd.ActualWidth * ratioX);
            ownerWnd.Top = _cursorOriginPos.Y - (ownerWnd.ActualHeight * ratioY);

            return ownerWnd;
        }

        /// <summary>
        /// Wrap up the movement operation
        /// </summary>
        static void CommitDragResult()
        {
            if (_dragWindow == null)
            {
                return;
            }

            // Opacity from the preview phase is always reset to full when the drag ends.
            _dragWindow.Opacity = 1.0;

            // With no winning controller the drag is a plain move: listeners are told, with the
            // dragged element as sender.
            if (_dockController == null || _dockContext == null)
            {
                if (CommitMoveEvent != null
                    && _dragElement != null)
                {
                    CommitMoveEvent(_dragElement, EventArgs.Empty);
                }

                //update the tips
                UpdateCmdLinePanelState(false);
            }
            else
            {
                // For a separate context the panel itself is docked and its drag window is closed;
                // otherwise the whole drag window is handed over.
                if (_dockContext.IsSeparate)
                {
                    // Content is cleared first because a WPF element can have only one parent, and
                    // the controller is about to place it elsewhere.
                    _dragWindow.Content = null;
                    try
                    {
                        if (_dockController.DockPanel(_dragElement, _dockContext))
                        {
                            _dragWindow.Close();
                        }
                        else
                        {
                            // On failure, or on any exception below, the panel goes back into the
                            // still-open drag window.
                            _dragWindow.Content = _dragElement;
                        }
                    }
                    catch
                    {
                        _dragWindow.Content = _dragElement;
                    }
                }
                else
                {
                    // The result of docking the window itself is not checked.
                    _dockController.DockPanel(_dragWindow, _dockContext);
                }
            }
        }

        private static void DragWindow_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Mouse-up, or losing capture below, ends the drag the same way.
            FinshDrag();
        }

        private static void DragWindow_OnLostMouseCapture(object sender, System.Windows.Input.MouseEventArgs e)
        {
            FinshDrag();
        }

        /// <summary>
        /// Process Mouse's MovingEvent
        /// </summary>
        /// <param name="mousePt">current mouseLeft's Location, which is unchangeable until
        /// the moving finished</param>
        /// <param name="targetPt">moving target Location in wpfUnits</param>
        static void ProcessMoving(Point mousePt, Point targetPt)
        {
            // Positions of double.MinValue are what the controllers receive when Ctrl cancels
            // docking.
            Point invalidPt = new Point(double.MinValue, double.MinValue);
            if (!_bLockedUI)
            {
                // Without a UI lock, holding either Ctrl key replaces both points, so no
                // controller can find a dock position.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                    mousePt = targetPt = invalidPt;
            }

            if (_dragElement == null)
            {
                return;
            }

            FrameworkElement dragFrameworkElement = _dragElement as FrameworkElement;
            Rect rect = new Rect(targetPt, dragFrameworkElement.RenderSize);
            DragingInfo dragingInfo = new DragingInfo(_dragElement, mousePt, rect);
            DragingInfo invalidDragingInfo = new DragingInfo(_dragElement, invalidPt, Rect.Empty);
            // Reset on each move so a context from an earlier position cannot survive a move where
            // nothing matches.
            _dockController = null;
            _dockContext = null;

            List<IDockController> controllers;
            if (_panelControllers.TryGetValue(_dragPanelType, out controllers))
            {
                // Controllers are asked in registration order; the first non-null context wins and
                // later controllers receive the invalid drag info.
                foreach (IDockController dockController in controllers)
                {
                    if (_dockContext != null)
                    {
                        dockController.OnMoving(invalidDragingInfo);
                        continue;
                    }
                    else if ((_dockContext = dockController.OnMoving(dragingInfo)) != null)
                    {
                        _dockController = dockController;
                        continue;
                    }
                }
            }
            _dragWindow.Opacity = 1.0;
            // No context counts as Transparent: the window goes to half opacity. Hidden uses 1/255
            // instead of 0, following the existing comment about flicker.
            switch (_dockContext?.Display ?? EnumDockDisplay.Transparent)
            {
                case EnumDockDisplay.Transparent:
                    _dragWindow.Opacity = 0.5;
                    break;
                case EnumDockDisplay.Hidden:
                    // this isn't just a waste of time - given
                    // how transparent window (on Desktop)
                    // behave, it results in a noticable screen
                    // "flicker" - though only at the pixel level
                    _dragWindow.Opacity = 1.0 / 255;
                    break;
                default:  // EnumDockDisplay.Normal
                    _dragWindow.Opacity = 1.0f;
                    break;
            }
            // set forground after reset the dragWindow opcity for  alpha console window
            CmdLineBarControl  cmdLineBarControl = _dragElement as CmdLineBarControl;
            if (cmdLineBarControl != null)
            {
                // A dragged command line also takes the configured inactive opacity, set after the
                // window opacity as the existing comment requires.
                cmdLineBarControl.Opacity = CommandLineService.CmdLineConfigData.InactiveOpacity;
            }
        }

        static Point GetValidPtInRect(Point srcPoint, Rect targetRect)
        {
            // Clamps each axis separately to the rectangle's edges. With bounds 0,0 to 1920,1040,
            // point (2000,-5) becomes (1920,0); points inside, edges included, are returned
            // unchanged.
            if (!targetRect.Contains(srcPoint))
            {
                if (srcPoint.Y < targetRect.Top)
                {
                    srcPoint.Y = targetRect.Top;
                }
                if (srcPoint.X < targetRect.Left)
                {
                    srcPoint.X = targetRect.Left;
                }
                if (srcPoint.Y > targetRect.Bottom)
                {
                    srcPoint.Y = targetRect.Bottom;
                }
                if (srcPoint.X > targetRect.Right)
                {
                    srcPoint.X = targetRect.Right;
                }
            }

            return srcPoint;
        }

        static Point GetMousePtInScreen()
        {
            //原始获得的是像素位置，会根据缩放比例进行变化
            Point curPos = Solvania.Renvevel.Util.GetCursorPos(false);
            Point curPos1 = Solvania.Renvevel.Util.GetCursorPos(false).Pixel2DIP();

            // Screen.FromPoint is given the pixel position, because screens are described in
            // pixels.
            Screen currScreen = Screen.FromPoint(new System.Drawing.Point((int)curPos.X, (int)curPos.Y));

            if (currScreen == null)
                currScreen = Screen.PrimaryScreen;//返回主显示器的工作区大小

            if (currScreen != null)
            {
                //工作区大小，转换为dip格式
                Rect rect = new Rect(currScreen.WorkingArea.Left, currScreen.WorkingArea.Top, currScreen.WorkingArea.Width, currScreen.WorkingArea.Height).Pixel2DIP();
                //检查转换后的当前点位是否在工作区范围内
                curPos1 = GetValidPtInRect(curPos1, rect);//不在范围内则为边界值，在范围内则为自身
            }

            return curPos1;
        }
        /// <summary>
        /// 获取锚点对齐方向
        /// </summary>
        /// <returns></returns>
        static OrientationEnum GetAnchorState()
        {
            // Only AnchorContext and FloatingWindowAnchorContext carry a direction; any other
            // context, or none, gives None.
            OrientationEnum anchorState = OrientationEnum.None;
            if (_dockContext == null)
            {
                return anchorState;
            }

            AnchorContext anchorContext = _dockContext as AnchorContext;
            if (anchorContext != null)
            {
                anchorState = anchorContext.AnchorDir;
            }
            else
            {
                FloatingWindowAnchorContext floatingWindowAnchorContext = _dockContext as FloatingWindowAnchorContext;
                if (floatingWindowAnchorContext != null)
                {
                    anchorState = floatingWindowAnchorContext.Anchor;
                }
            }

            return anchorState;
        }
        /// <summary>
        /// 更新信置状态
        /// </summary>
        /// <param name="isAnchor"></param>
        static void UpdateCmdLinePanelState(bool isAnchor)
        {
            // Only a command line drag changes the panel's alignment.
            if (IsDragCmdLine == false)
            {
                return;
            }
            if (isAnchor)
            {
                OrientationEnum anchorState = GetAnchorState();
                // Top-side anchors align the panel to the top and bottom-side anchors to the
                // bottom; None and other directions leave it unchanged.
                switch (anchorState)
                {
                    case OrientationEnum.None:
                        break;
                    //需要处理浮动时的状态，浮动时和锚点切换时，锚点对齐方向显示不同，这里尝试把锚点和浮动时一并处理
                    case OrientationEnum.EnTop:
                    case OrientationEnum.EnTopLeft:
                    case OrientationEnum.EnTopRight:
                    case OrientationEnum.EnFloatingDrawingTop:
                        CommandLineService.SwitchPanelState(PanelInteractionState.kAlignTop);
                        break;
                    case OrientationEnum.EnBottom:
                    case OrientationEnum.EnBottomLeft:
                    case OrientationEnum.EnBottomRight:
                    case OrientationEnum.EnFloatingDrawingBottom:
                        CommandLineService.SwitchPanelState(PanelInteractionState.kAlignBottom);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Any commit that is not anchored resets to bottom alignment.
                CommandLineService.SwitchPanelState(PanelInteractionState.kAlignBottom);
            }
        }
        static void DragWindow_OnMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Clamped to the working area of the screen under the cursor, in DIPs.
            Point ptCur = GetMousePtInScreen();

            Vector ptOffset = ptCur - _cursorOriginPos;

            // With the cursor origin at (100,100), the window origin at (50,80) and the cursor now
            // at (130,90), the offset is (30,-10) and the target is (80,70).
            Point targetPt = _dragWindowOriginPos + ptOffset;
            ProcessMoving(ptCur, targetPt);
            if (_dockContext != null && _dockContext.IsAnchor)
            {
                // An anchor context overrides the computed position, so the window snaps to the
                // anchor point.
                targetPt = _dockContext.AnchorToPt;

                UpdateCmdLinePanelState(_dockContext.IsAnchor);
            }

            _dragWindow.Left = targetPt.X;
            _dragWindow.Top = targetPt.Y;
        }
        #endregion

        /// <summary>
        /// Create a specific modeless ContainerPanel to host the none-parent controls
        /// </summary>
        /// <returns></returns>
        internal static FloatingPanel CreateContainerPanel()
        {
            ContainerPanel container = new ContainerPanel();
            SetDockState(container, DockState.Floating);
            // Tracked until its OnClosed removes it.
            _containerPanels.Add(container);
            return container;
        }

        internal static DockState GetDockState(DependencyObject obj)
        {
            // Reads the attached DockState, which defaults to None when never set.
            return (DockState)obj.GetValue(DockStateProperty);
        }

        internal static void SetDockState(DependencyObject obj, DockState value)
        {
            obj.SetValue(DockStateProperty, value);
        }

        internal static void OnMainWindowMove()
        {
            if (MainWindowMoveEvent != null)
            {
                MainWindowMoveEvent(null, EventArgs.Empty);
            }
        }

        internal static void OnMainWindoDockLayoutChange()
        {
            // A dock layout change is reported to listeners as a main window move.
            OnMainWindowMove();
        }
        internal static void OnFloatingWindowMove()
        {
            if (FloatingWindowMoveEvent != null)
            {
                FloatingWindowMoveEvent(null, EventArgs.Empty);
            }
        }
        internal static void OnFloatingWindowDocked()
        {
            if (FloatingWindowDocked != null)
            {
                FloatingWindowDocked(null, EventArgs.Empty);
            }
        }
        internal static void OnMainWindowToFloat()
        {
            if (MainWindowToFloat != null)
            {
                MainWindowToFloat(null, EventArgs.Empty);
            }
        }
        internal static void OnFloatingWindowDestroy()
        {
            if (FloatingWindowDestroy != null)
            {
                FloatingWindowDestroy(null, EventArgs.Empty);
            }
        }
        #endregion
    }
}
