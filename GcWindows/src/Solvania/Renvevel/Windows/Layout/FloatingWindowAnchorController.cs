/*
 * Snaps one FloatingPanel to the edges of an anchor rectangle and keeps it there as sizes change.
 * While a panel is dragged, OnMoving turns bounds near an edge into an AnchorContext. DockPanel
 * then stores the panel and context, hooks the panel's SizeChanging and Closed events and moves it
 * to the anchor point. The context keeps the snapped edges plus the panel centre and size as
 * fractions of the rectangle, so the position can be rebuilt when either changes. Only one panel
 * is anchored at a time, until UndockPanel or its Closed event releases it. NaN ratios mean not
 * measured yet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Layout
{
    /// <summary>
    /// AnchorDir holds the snapped edges as flags. HoriPos and VerPos give the panel centre as a
    /// fraction of the anchor rectangle, where 0.5 is its middle. WidthRatio and HeightRatio give
    /// panel size over rectangle size, with NaN meaning not measured yet.
    /// </summary>
    internal class AnchorContext : DockContext
    {
        public AnchorContext(Point snapsTo, OrientationEnum dir, double hPos, double vPos, double wRatio, double hRatio)
        {
            IsAnchor = true;
            AnchorToPt = snapsTo;
            IsSeparate = false;
            AnchorDir = dir;
            HoriPos = hPos;
            VerPos = vPos;
            WidthRatio = wRatio;
            HeightRatio = hRatio;
            IsWidthScale = false;
        }

        public OrientationEnum AnchorDir { get; set; }

        public double HoriPos { get; set; }

        public double VerPos { get; set; }

        public double WidthRatio { get; set; }

        public double HeightRatio { get; set; }

        /// <summary>
        /// When true, UpdateAnchorWndPos places a top or bottom panel by the width derived from
        /// WidthRatio; the constructor sets it false.
        /// </summary>
        public bool IsWidthScale { get; set; }
    }

    internal class FloatingWindowAnchorContext : DockContext
    {
        public FloatingWindowAnchorContext(OrientationEnum anchor)
        {
            Anchor = anchor;
        }

        public OrientationEnum Anchor { get; set; }
    }

    internal abstract class AnchorControllerBase : IDockController
    {
        #region Constructor
        public AnchorControllerBase()
        {
        }
        #endregion Constructor

        #region IDockController

        /// <summary>
        /// Accepts only a FloatingPanel paired with an AnchorContext, and only while nothing is
        /// anchored; otherwise it returns false and leaves any current panel in place.
        /// </summary>
        public virtual bool DockPanel(object targetObj, DockContext dockContext)
        {
            if (targetObj == null || dockContext == null || _anchoredWnd != null)
            {
                return false;
            }

            FloatingPanel floatingPanel = targetObj as FloatingPanel;
            if (floatingPanel == null)
            {
                return false;
            }

            AnchorContext anchorContext = dockContext as AnchorContext;
            if (anchorContext == null)
            {
                return false;
            }

            _anchoredWnd = floatingPanel;
            // The move must come last, because MovePanelToAnchorPosition does nothing until both
            // _anchoredWnd and _anchorContext are set.
            InitPanelEvent(true);
            _anchorContext = anchorContext;

            MovePanelToAnchorPosition();
            return true;
        }

        protected virtual Rect GetAnchorRect()
        {
            return Solvania.Renvevel.Util.GetDockRect();
        }

        protected virtual AnchorContext ConstructAnchor(Point point, OrientationEnum dir, double hPos, double vPos, double wRatio, double hRatio)
        {
            return new AnchorContext(point, dir, hPos, vPos, wRatio, hRatio);
        }

        /// <summary>
        /// Builds a centred context, or returns null when the rectangle is empty or the target is
        /// not a FloatingPanel. Example: a rectangle 1000 by 800 at (0,0), a panel 200 by 100 and
        /// direction EnTop give ratios 0.2 and 0.125 and the point X = 1000 * 0.5 - 100 = 400, Y =
        /// 0.
        /// </summary>
        private AnchorContext CreateAnchorContext(object targetObj, OrientationEnum anchorDir)
        {
            AnchorContext anchorContext = null;

            //config anchor rect
            Rect anchorRect = GetAnchorRect();
            if (IsRectEmpty(anchorRect)) { return anchorContext; }

            //the element need to be anchored
            FloatingPanel dragingPanel = targetObj as FloatingPanel;
            if (dragingPanel == null) { return anchorContext; }

            Size dragingPanelSize = dragingPanel.GetPanelSize();

            double widthRatio = dragingPanelSize.Width / anchorRect.Width;

            // A ratio saved by storeWidthScale overrides the measured one for this single dock,
            // then resets to NaN.
            if (!IsDoubleValueInvalid(_widthScale)) //may set by usr
            {
                widthRatio = _widthScale;
                _widthScale = double.NaN;
            }

            anchorContext = ConstructAnchor(new Point(),//default pos need to config
                                          anchorDir,
                                          0.5,
                                          0.5,
                                    widthRatio,
                                          dragingPanelSize.Height / anchorRect.Height);
            anchorContext.AnchorToPt = GetAnchorPos(dragingPanelSize, anchorContext);

            return anchorContext;
        }

        public bool DockPanel(object targetObj, OrientationEnum anchorDir)
        {
            if (targetObj == null) { return false; }

            bool bMinWindow = false;
            Solvania.Renvevel.Windows.Window mainWindow = Solvania.Renvevel.ApplicationServices.Core.Application.MainWindow;
            if ((mainWindow != null) && (mainWindow.WindowState == Solvania.Renvevel.Windows.Window.State.Minimized))
            {
                bMinWindow = true;
            }

            AnchorContext anchorContext;
            // With the main window minimized the rectangle is not read: the context gets point
            // (int.MinValue, int.MinValue) and NaN ratios. MovePanelToAnchorPosition keeps that
            // point while the rectangle is empty; otherwise it computes the point and fills the
            // ratios from the window.
            if (bMinWindow)
            {
                //min window
                Point pt = new Point(int.MinValue, int.MinValue);

                //config anchor context
                anchorContext = ConstructAnchor(pt,//default pos
                                                anchorDir,
                                                0.5,
                                                0.5,
                                                double.NaN,//width ratio
                                                double.NaN);//height ratio
                return DockPanel(targetObj, anchorContext);
            }

            anchorContext = CreateAnchorContext(targetObj, anchorDir);
            if (anchorContext == null) { return false; }

            return DockPanel(targetObj, anchorContext);
        }

        public virtual bool UndockPanel(object target)
        {
            if (target == null || _anchoredWnd == null)
            {
                return false;
            }

            // The panel itself or its Content identifies the anchor; anything else returns false.
            if (_anchoredWnd != target && _anchoredWnd.Content != target)
            {
                return false;
            }

            InitPanelEvent(false);

            // _anchorContext survives undocking, so GetAnchorContext and storeWidthScale still see
            // the last anchor until it is cleared or replaced.
            PanelDockManager.SetDockState(_anchoredWnd, DockState.None);
            _anchoredWnd = null;
            return true;
        }

        protected virtual bool CheckValid()
        {
            return !InternalUtils.IsCurDocWindowFloating();
        }

        /// <summary>
        /// Returns null, meaning no anchor, when a panel is already anchored, when CheckValid
        /// fails, or when no edge lies within _anchorSpaceThreshold of the dragged bounds.
        /// </summary>
        public virtual DockContext OnMoving(DragingInfo dragInfo)
        {
            if (_anchoredWnd != null)
            {
                return null;
            }

            if (!CheckValid()) { return null; }

            Rect targetDockRect = dragInfo.TargetBounds;

            //1. is need to anchor to some direction
            OrientationEnum dir = GetAnchorDirection(targetDockRect, _anchorSpaceThreshold);
            if (dir == OrientationEnum.None)
            {
                return null;
            }

            //may use the two begins to cal context
            Rect anchorRect = GetAnchorRect();
            Point pt = GetAnchorPt(targetDockRect, dir);
            // Example: a rectangle (0,0,1000,800) and bounds at (10,300) sized 200 by 100 give
            // direction EnLeft and point (0,300). VerPos is (300 + 50) / 800 = 0.4375, HoriPos is
            // (10 + 100) / 1000 = 0.11, and the ratios are 0.2 wide and 0.125 high.
            double verPos = (targetDockRect.Top + targetDockRect.Height / 2 - anchorRect.Top) / anchorRect.Height;
            double horiPos = (targetDockRect.Left + targetDockRect.Width / 2 - anchorRect.Left) / anchorRect.Width;
            double heightRatio = targetDockRect.Height / anchorRect.Height;
            double widthRatio = targetDockRect.Width / anchorRect.Width;
            return ConstructAnchor(pt, dir, horiPos, verPos, widthRatio, heightRatio);
        }

        public virtual void EndMove()
        {
        }

        public virtual bool HidePanel()
        {
            if (_anchoredWnd != null && _anchoredWnd.IsVisible)
            {
                _anchoredWnd.Hide();
                return true;
            }

            return false;
        }

        public virtual void Recover(bool flag)
        {
            // Shows the panel again only when flag is true; Recover(false) does nothing.
            if ((!flag) || (_anchoredWnd == null)) { return; }

            _anchoredWnd.Show();
        }
        #endregion IDockController

        /// <summary>
        /// Saves the current width ratio for the next CreateAnchorContext; with no context it
        /// clears any pending value to NaN.
        /// </summary>
        public void storeWidthScale()
        {
            if (_anchorContext == null) { _widthScale = double.NaN; return; }

            _widthScale = _anchorContext.WidthRatio;
        }

        internal AnchorContext GetAnchorContext()
        {
            return _anchorContext;
        }

        /// <summary>
        /// Replaces the context with a centred top or bottom anchor with NaN ratios, which
        /// UpdateAnchorWndPos then measures from the window instead of reusing old ones.
        /// </summary>
        internal void SetfaultAnchorContext(bool bTop)
        {
            Point p = new Point(int.MinValue, int.MinValue);
            OrientationEnum dir = bTop ? OrientationEnum.EnTop : OrientationEnum.EnBottom;
            _anchorContext = ConstructAnchor(p, dir,
                                            0.5,
                                            0.5,
                                            double.NaN,
                                            double.NaN);
        }

        /// <summary>
        /// NaN makes the next placement on a non-empty rectangle remeasure the ratio from the
        /// window's Width.
        /// </summary>
        internal void SetDefaultWidthRatio()
        {
            if (_anchorContext == null) { return; }
            _anchorContext.WidthRatio = double.NaN;
        }

        public void DeleteContextInfo()
        {
            _anchorContext = null;
        }
        #region internal operation
        #region dock and undock

        private void MovePanelToAnchorPosition()
        {
            //check validation
            if (_anchoredWnd == null || _anchorContext == null) { return; }

            Rect anchorRect = GetAnchorRect();
            // With an empty rectangle, the stored point and ratios are used unchanged.
            if (!IsRectEmpty(anchorRect))//not the initialize state,change the anchor pos
            {
                Size windowSize = _anchoredWnd.GetPanelSize();
                _anchorContext.AnchorToPt = GetAnchorPos(windowSize, _anchorContext);//update the anchor pos

                //modify ratio
                if (IsDoubleValueInvalid(_anchorContext.WidthRatio))
                {
                    _anchorContext.WidthRatio = _anchoredWnd.Width / anchorRect.Width;
                }

                if (IsDoubleValueInvalid(_anchorContext.HeightRatio))
                {
                    _anchorContext.HeightRatio = _anchoredWnd.Height / anchorRect.Height;
                }
            }

            //move the floating window
            _anchoredWnd.Top = _anchorContext.AnchorToPt.Y;
            _anchoredWnd.Left = _anchorContext.AnchorToPt.X;
            PanelDockManager.SetDockState(_anchoredWnd, AnalyzeDockState(_anchorContext.AnchorDir));
        }

        private void InitPanelEvent(bool bAdd)
        {
            if (_anchoredWnd == null) { return; }

            if (bAdd)
            {
                // Removing with a new delegate instance detaches the handler added here, since
                // delegate equality compares target and method.
                _anchoredWnd.SizeChanging += new EventHandler<SizeChangingEventArgs>(AnchoredPanel_OnSizeChanging);
                _anchoredWnd.Closed += new EventHandler(AnchoredPanel_OnClosed);
            }
            else
            {
                _anchoredWnd.SizeChanging -= new EventHandler<SizeChangingEventArgs>(AnchoredPanel_OnSizeChanging);
                _anchoredWnd.Closed -= new EventHandler(AnchoredPanel_OnClosed);
            }
        }

        /// <summary>
        /// Re-applies the stored ratios after the rectangle changes. Missing ratios are measured,
        /// and a top or bottom anchor is resized to rectangle width times WidthRatio, for example
        /// 1000 * 0.2 = 200.
        /// </summary>
        protected void UpdateAnchorWndPos()
        {
            if (_anchoredWnd == null || _anchorContext == null) { return; }

            //1.union the width and height together
            Rect anchorRect = GetAnchorRect();
            if (IsRectEmpty(anchorRect)) { return; }

            //modify anchor size
            Size elementSize = _anchoredWnd.GetPanelSize();
            // -1 goes to Panel_OnSize for any dimension not computed here, and height never is.
            double height = -1;
            double width = -1;

            if (IsDoubleValueInvalid(_anchorContext.HeightRatio))
            {
                _anchorContext.HeightRatio = _anchoredWnd.Height / anchorRect.Height;
            }
            // A width ratio measured in this call leaves width at -1, so no rescale happens until
            // the next call.
            if (IsDoubleValueInvalid(_anchorContext.WidthRatio))
            {
                _anchorContext.WidthRatio = _anchoredWnd.Width / anchorRect.Width;
            }
            else if (IsTopOrBottomAnchor())//only modify the width
            {
                width = anchorRect.Width * _anchorContext.WidthRatio;
                // Without IsWidthScale, the position uses the size read before resizing.
                if (_anchorContext.IsWidthScale) { elementSize.Width = width; }
            }

            _anchoredWnd.Panel_OnSize(width, height);

            //update 
            Point anchorPosition = GetAnchorPos(elementSize, _anchorContext);
            UpdateAnchorWndCoor(anchorPosition);
        }

        private bool IsTopOrBottomAnchor()
        {
            if (_anchorContext == null) { return false; }

            return (_anchorContext.AnchorDir.HasFlag(OrientationEnum.EnTop) ||
                    _anchorContext.AnchorDir.HasFlag(OrientationEnum.EnBottom));
        }

        private void UpdateAnchorWndCoor(Point anchorPosition)
        {
            if (_anchoredWnd == null) { return; }

            // notify anchoredWnd the new position
            _anchoredWnd.Top = anchorPosition.Y;
            _anchoredWnd.Left = anchorPosition.X;
            _anchorContext.AnchorToPt = anchorPosition;
        }

        /// <summary>
        /// Only NaN counts as missing; infinities pass as valid.
        /// </summary>
        private bool IsDoubleValueInvalid(double dVal)
        {
            return double.IsNaN(dVal);
        }
        #endregion

        #region event handlers
        private void AnchoredPanel_OnClosed(object sender, EventArgs e)
        {
            // Clearing both fields lets a later DockPanel call succeed.
            _anchorContext = null;
            _anchoredWnd = null;
        }

        private void AnchoredPanel_OnSizeChanging(object sender, SizeChangingEventArgs e)
        {
            if (_anchorContext == null)
            {
                return;
            }

            Rect anchorRect = GetAnchorRect();
            if (IsRectEmpty(anchorRect))
            {
                return;
            }

            // Ratios follow the new size, and NewLocation keeps the anchored edge fixed. Example:
            // with EnRight, a rectangle (0,0,1000,800) and a new width of 300, WidthRatio becomes
            // 0.3 and X = 1000 - 300 = 700.
            _anchorContext.HeightRatio = e.Size.Height / anchorRect.Height;
            _anchorContext.WidthRatio = e.Size.Width / anchorRect.Width;

            e.NewLocation = GetAnchorPos(e.Size, _anchorContext);
        }
        #endregion

        #region helper
        /// <summary>
        /// Snaps only the axes named in dir and keeps the dragged top-left on the others; right and
        /// bottom are tested last, so they win if both flags of an axis are set.
        /// </summary>
        private Point GetAnchorPt(Rect targetBoundsRect, OrientationEnum dir)
        {
            Rect anchorRect = GetAnchorRect();
            Point anchorPt = targetBoundsRect.TopLeft;

            //two axis
            if (dir.HasFlag(OrientationEnum.EnLeft))
            {
                anchorPt.X = anchorRect.Left;
            }
            if (dir.HasFlag(OrientationEnum.EnTop))
            {
                anchorPt.Y = anchorRect.Top;
            }

            //right and bottom need more compute
            if (dir.HasFlag(OrientationEnum.EnRight))
            {
                anchorPt.X = anchorRect.Right - targetBoundsRect.Width;
            }
            if (dir.HasFlag(OrientationEnum.EnBottom))
            {
                anchorPt.Y = anchorRect.Bottom - targetBoundsRect.Height;
            }
            return anchorPt;
        }

        private OrientationEnum GetAnchorDirection(Rect targetWnd, double tol)
        {
            Rect globalBounds = GetAnchorRect();

            if (!globalBounds.IntersectsWith(targetWnd))
            {
                return OrientationEnum.None;
            }

            OrientationEnum dir = OrientationEnum.None;
            Thickness toEdge = new Thickness(targetWnd.Left - globalBounds.Left,
                                                     targetWnd.Top - globalBounds.Top,
                                                     globalBounds.Right - targetWnd.Right,
                                                     globalBounds.Bottom - targetWnd.Bottom);

            //check left anchor and right anchor at a same time,donot change at the middle period
            if (toEdge.Left <= tol && toEdge.Left >= 0)
            {
                dir |= OrientationEnum.EnLeft;
            }
            else if (toEdge.Right <= tol && toEdge.Right >= 0)
            {
                dir |= OrientationEnum.EnRight;
            }

            if (toEdge.Top <= tol && toEdge.Top >= 0)
            {
                dir |= OrientationEnum.EnTop;
            }
            else if (toEdge.Bottom <= tol && toEdge.Bottom >= 0)
            {
                dir |= OrientationEnum.EnBottom;
            }

            return dir;
        }

        /// <summary>
        /// Anchored edges pin their axis, right before left and bottom before top, and a free axis
        /// centres the panel at HoriPos or VerPos. Example: height 100, rectangle top 0 and height
        /// 800, and VerPos 0.4375 give Y = 350 - 50 = 300. A null context gives (0,0).
        /// </summary>
        private Point GetAnchorPos(Size targetWndSize, AnchorContext anchorContext)
        {
            Point p = new Point();

            if (anchorContext == null) { return p; }

            Rect globalBounds = GetAnchorRect();

            //cal the width pos
            if (anchorContext.AnchorDir.HasFlag(OrientationEnum.EnRight))
            {
                p.X = globalBounds.Right - targetWndSize.Width;
            }
            else if (anchorContext.AnchorDir.HasFlag(OrientationEnum.EnLeft))
            {
                p.X = globalBounds.Left;
            }
            else
            {
                p.X = globalBounds.Left + globalBounds.Width * anchorContext.HoriPos - targetWndSize.Width / 2;
            }

            //cal the height pos
            if (anchorContext.AnchorDir.HasFlag(OrientationEnum.EnBottom))
            {
                p.Y = globalBounds.Bottom - targetWndSize.Height;
            }
            else if (anchorContext.AnchorDir.HasFlag(OrientationEnum.EnTop))
            {
                p.Y = globalBounds.Top;
            }
            else
            {
                p.Y = globalBounds.Top + globalBounds.Height * anchorContext.VerPos - targetWndSize.Height / 2;
            }

            return p;
        }

        /// <summary>
        /// The orientation bits are ORed with the Floating bit, and None gives plain Floating.
        /// </summary>
        private static DockState AnalyzeDockState(OrientationEnum dir)
        {
            if (dir == OrientationEnum.None)
            {
                return DockState.Floating;
            }
            else
            {
                return (DockState)((int)dir | (int)DockState.Floating);
            }
        }

        /// <summary>
        /// Empty means IsEmpty is set, both sides are 0, or either side is NaN; one zero side alone
        /// does not count.
        /// </summary>
        private bool IsRectEmpty(Rect rect)
        {
            if (rect.IsEmpty) { return true; }
            if (((rect.Width == 0) && (rect.Height == 0)) ||
               (IsDoubleValueInvalid(rect.Width)) || IsDoubleValueInvalid(rect.Height))
            {
                return true;
            }
            return false;
        }
        #endregion helper
        #endregion
        #region members
        /// <summary>
        /// While this is non-null, DockPanel refuses new anchors and OnMoving proposes nothing.
        /// </summary>
        private FloatingPanel _anchoredWnd;
        private AnchorContext _anchorContext;
        /// <summary>
        /// Largest gap to an edge, in rectangle units, that still snaps.
        /// </summary>
        private static readonly double _anchorSpaceThreshold = 25.0;
        /// <summary>
        /// Pending one-shot width ratio, where NaN means none is waiting.
        /// </summary>
        private double _widthScale = double.NaN;
        #endregion members
    }
}
