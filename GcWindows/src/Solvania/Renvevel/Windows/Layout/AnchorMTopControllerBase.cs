/*
 * Snaps a FloatingPanel to the top or bottom edge of the current document window while that window
 * is floating. During a drag, OnMoving compares the dragged bounds with GetAnchorRect and returns
 * a FloatingWindowAnchorContext when the panel is near an edge. DockPanel then takes that context,
 * asks the subclass for a position through CalcAnchorPt, moves the panel and records its dock
 * state. The docked panel is kept in _anchoredPanel, which DockPanel sets and which UndockPanel
 * and the panel's Closed handler clear. Subclasses hook extra panel events through
 * RegisterAnchorEvent and complete docking in DockPanelFinish.
 */
using Solvania.Renvevel.Internal;
using System;
using System.Windows;

namespace Solvania.Renvevel.Windows.Layout
{
    //吸附在顶部和底部的基类
    internal abstract class AnchorMTopControllerBase : IDockController
    {
        #region 字符字段

        /// <summary>
        /// Sentinel position given to a panel while the document window is minimized, placing it
        /// far outside every screen.
        /// </summary>
        public static readonly Point _invalidIntPoint = new Point(Int32.MinValue, Int32.MinValue);
        /// <summary>
        /// Sentinel returned when no anchor point can be computed; DockPanel refuses to dock when
        /// it gets this value.
        /// </summary>
        public static readonly Point _invalidDoublePoint = new Point(double.MinValue, double.MinValue);
        /// <summary>
        /// Panel currently docked by this controller, or null; RegisterEvent and every size handler
        /// act only on this panel.
        /// </summary>
        protected FloatingPanel _anchoredPanel;

        #endregion 字符字段

        #region 返回值为 bool 的公共方法

        /// <summary>
        /// Docks only when the current document window floats, target is a FloatingPanel and the
        /// context names an edge. If the document window is minimized, the dock state is set before
        /// the position is computed, so that state is recorded even when CalcAnchorPt then fails
        /// and false is returned. The panel is stored and its events hooked before it is moved, and
        /// DockPanelFinish runs last. The base CalcAnchorPt always returns the sentinel, so without
        /// an override this never succeeds.
        /// </summary>
        public virtual bool DockPanel(object target, DockContext dockContext)
        {
            if (target == null || dockContext == null || !Solvania.Renvevel.Internal.InternalUtils.IsCurDocWindowFloating()) return false;
            FloatingPanel panel = target as FloatingPanel;
            if (panel == null) return false;
            FloatingWindowAnchorContext context = dockContext as FloatingWindowAnchorContext;
            if (!IsAnchorContextValid(context)) return false;
            // Top is chosen only when EnTop is set; any other edge flag docks at the bottom.
            var isTop = context.Anchor.HasFlag(OrientationEnum.EnTop);
            var state = isTop ? DockState.AnchoredFloatingDrawingTop : DockState.AnchoredFloatingDrawingBottom;
            if (IsFloatWindowIconic()) PanelDockManager.SetDockState(panel, state);
            Point anchorToPt = CalcAnchorPt(isTop);
            if (anchorToPt.Equals(_invalidDoublePoint))
                return false;
            _anchoredPanel = panel;
            RegisterEvent(true);
            _anchoredPanel.Top = anchorToPt.Y;
            _anchoredPanel.Left = anchorToPt.X;
            PanelDockManager.SetDockState(_anchoredPanel, state);

            DockPanelFinish(isTop);
            return true;
        }

        public void EndMove()
        {
        }

        public bool HidePanel()
        {
            return true;
        }

        /// <summary>
        /// 处理拖动Command
        /// </summary>
        /// <param name="dragInfo"></param>
        /// <returns></returns>
        public virtual DockContext OnMoving(DragingInfo dragInfo)
        {
            // Returns null, meaning no snap, unless the document window floats and the dragged
            // bounds lie within 25 units inside its top or bottom edge; the snapped point keeps
            // the dragged X and replaces only Y.
            if (!Solvania.Renvevel.Internal.InternalUtils.IsCurDocWindowFloating()) return null;
            Rect anchorRect = GetAnchorRect();
            Rect panelRect = dragInfo.TargetBounds;
            var direction = CalcAnchorDirection(anchorRect, panelRect, 25);
            if (direction == OrientationEnum.None) return null;
            var anchorPoint = GetAnchoredPoint(direction, anchorRect, panelRect);
            return CreateAnchorContext(direction, anchorPoint);
        }

        public void Recover(bool state)
        {

        }

        /// <summary>
        /// Accepts either the docked FloatingPanel or the content it hosts, and unhooks events
        /// before clearing the state and the field; any other object returns false, so a second
        /// call for the same panel does nothing.
        /// </summary>
        public bool UndockPanel(object target)
        {
            if (target == null)
                return false;
            if (_anchoredPanel != null && (_anchoredPanel == target || _anchoredPanel.Content == target))
            {
                RegisterEvent(false);
                PanelDockManager.SetDockState(_anchoredPanel, DockState.None);
                _anchoredPanel = null;
                return true;
            }

            return false;
        }

        #endregion 返回值为 bool 的公共方法

        #region 虚方法

        /// <summary>
        /// The base returns the sentinel; subclasses supply the real position for the chosen edge.
        /// </summary>
        protected virtual Point CalcAnchorPt(bool bTop)
        {
            return _invalidDoublePoint;
        }

        protected virtual void DockPanelFinish(bool bTop)
        { }

        /// <summary>
        /// Rectangle of the floating document window that snap distances and positions are measured
        /// against.
        /// </summary>
        protected virtual Rect GetAnchorRect()
        {
            return Solvania.Renvevel.Util.GetMTopWindowRect();
        }

        protected virtual void RegisterAnchorEvent(bool bLoad)
        {

        }

        #endregion 虚方法

        #region 公共方法

        /// <summary>
        /// Adds or removes the Closed handler and then the subclass handlers for _anchoredPanel;
        /// removal must happen before the field is cleared, because nothing is unhooked once it is
        /// null. The new EventHandler instances remove correctly because delegates compare equal by
        /// target and method.
        /// </summary>
        protected void RegisterEvent(bool isRegister)
        {
            if (_anchoredPanel == null)
                return;
            if (isRegister)
            {
                _anchoredPanel.Closed += new EventHandler(FloatingPanel_OnClosed);
            }
            else
            {
                _anchoredPanel.Closed -= new EventHandler(FloatingPanel_OnClosed);
            }

            RegisterAnchorEvent(isRegister);
        }

        /// <summary>
        /// Snap result for a drag: anchored, not a separate window, shown transparently, at the
        /// given point.
        /// </summary>
        protected FloatingWindowAnchorContext CreateAnchorContext(OrientationEnum direction, Point anchorPoint)
        {
            return new FloatingWindowAnchorContext(direction) 
            { 
                AnchorToPt = anchorPoint, 
                IsAnchor = true, 
                IsSeparate = false, 
                Display = EnumDockDisplay.Transparent 
            };
        }
        /// <summary>
        /// 获取吸附之后的坐标
        /// </summary>
        /// <param name="anchoredDir"></param>
        /// <param name="frameRect"></param>
        /// <param name="boundsRect"></param>
        /// <returns></returns>
        protected Point GetAnchoredPoint(OrientationEnum anchoredDir, Rect frameRect, Rect boundsRect)
        {
            // Example: frame Top 100 and Bottom 700 with a dragged panel 40 high at (300, 650)
            // gives (300, 660) for the bottom flag and (300, 100) for the top flag.
            Point anchorPoint = boundsRect.TopLeft;
            if (anchoredDir.HasFlag(OrientationEnum.EnFloatingDrawingTop))
                anchorPoint.Y = frameRect.Top;
            if (anchoredDir.HasFlag(OrientationEnum.EnFloatingDrawingBottom))
                anchorPoint.Y = frameRect.Bottom - boundsRect.Height;
            return anchorPoint;
        }

        /// <summary>
        /// 用窗口矩形与目标矩形*同窗口的四个边的方向相比较，得到吸附到窗口边上的方向
        /// </summary>
        /// <param name="windowRect"></param>
        /// <param name="target"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        protected OrientationEnum CalcAnchorDirection(Rect windowRect, Rect target, double tolerance)
        {
            // Rectangles that do not overlap never snap.
            if (!windowRect.IntersectsWith(target)) return OrientationEnum.None;
            // Each side holds how far the target sits inside the window on that side; a negative
            // value means it sticks out.
            Thickness item = new Thickness()
            {
                Left = target.Left - windowRect.Left,
                Top = target.Top - windowRect.Top,
                Right = windowRect.Right - target.Right,
                Bottom = windowRect.Bottom - target.Bottom
            };
            OrientationEnum anchoredDir = OrientationEnum.None;
            // Top is tested first, so a target within tolerance of both edges snaps to the top.
            // Example: window Top 100 and target Top 110 give 10, within 25, so top; target Top 90
            // gives -10 and falls through to the bottom test.
            if (item.Top <= tolerance && item.Top >= 0)
                anchoredDir |= OrientationEnum.EnFloatingDrawingTop;
            else if (item.Bottom <= tolerance && item.Bottom >= 0)
                anchoredDir |= OrientationEnum.EnFloatingDrawingBottom;
            return anchoredDir;
        }


        protected bool IsAnchorContextValid(FloatingWindowAnchorContext context)
        {
            if (context != null && (context.Anchor != OrientationEnum.None))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// False when no document window handle is available, otherwise whether that window is
        /// minimized.
        /// </summary>
        protected bool IsFloatWindowIconic()
        {
            IntPtr floatWnddHandle = Solvania.Renvevel.Internal.InternalUtils.GetCurDocWindowHandle();
            if (floatWnddHandle == IntPtr.Zero)
                return false;
            return Solvania.Renvevel.Internal.Windows.NativeMethods.IsIconic(floatWnddHandle);
        }

        #endregion 公共方法


        #region 事件函数

        private void FloatingPanel_OnClosed(object sender, EventArgs e)
        {
            _anchoredPanel = null;
        }

        #endregion 事件函数
        /// <summary>
        /// True for any specific anchored state, false for None and for the bare Anchored value.
        /// </summary>
        protected bool IsAnchoredState(DockState dockPosition)
        {
            return dockPosition.HasFlag(DockState.Anchored) && !(dockPosition == DockState.Anchored);
        }

        /// <summary>
        /// Counts both the main-window top state and the floating-drawing top state as top.
        /// </summary>
        protected bool IsTopAnchored(DockState state)
        {
            return state == DockState.AnchoredTop || state == DockState.AnchoredFloatingDrawingTop;
        }

        /// <summary>
        /// Only the floating-drawing bottom state counts, unlike IsTopAnchored, which also accepts
        /// the main-window top state.
        /// </summary>
        protected bool IsBottomAnchored(DockState state)
        {
            return state == DockState.AnchoredFloatingDrawingBottom;
        }

        protected bool IsNoneState(DockState dockPosition)
        {
            return dockPosition == DockState.None;
        }

    }
}
