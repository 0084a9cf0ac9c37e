/*
 * Lets a control resize another element by mouse drag. ResizeTarget names the element and
 * ResizeDirection the edges to move. Pressing the left button captures the mouse, raises the
 * bubbling StartResize and snapshots the target's min, max and actual sizes along with the cursor.
 * Each mouse move recomputes and clamps the size from the cursor offset. Release or loss of
 * capture ends the drag, releases capture and raises EndResize. FloatingPanel listens to both
 * events to pin the edge opposite the one being dragged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.Renvevel.Internal;
using Solvania.Private.Windows;

namespace Solvania.Renvevel.Windows
{
    /// <summary>
    /// Binds resizer control and resize target
    /// </summary>
    internal class PanelResizerControl : Control
    {
        public static readonly DependencyProperty ResizeTargetProperty;
        public static readonly DependencyProperty ResizeDirectionProperty;

        static PanelResizerControl()
        {
            // Typed object so any value can be bound, but a drag starts only when it holds a
            // FrameworkElement.
            ResizeTargetProperty = DependencyProperty.Register("ResizeTarget", typeof(object),
                typeof(PanelResizerControl), new PropertyMetadata());

            ResizeDirectionProperty = DependencyProperty.Register("ResizeDirection", typeof(OrientationEnum),
                typeof(PanelResizerControl), new PropertyMetadata(OrientationEnum.None));

            // StartResize uses its own handler type so listeners get the direction through
            // StartResizeEventArgs.
            StartResizeEvent = EventManager.RegisterRoutedEvent("StartResize", RoutingStrategy.Bubble,
                typeof(StartResizeEventHandler), typeof(PanelResizerControl));

            EndResizeEvent = EventManager.RegisterRoutedEvent("EndResize", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(PanelResizerControl));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(PanelResizerControl),
                new FrameworkPropertyMetadata(typeof(PanelResizerControl)));
        }

        public PanelResizerControl()
        {
            Initialized += PanelResizerControl_OnInitialized;
            MouseLeftButtonDown += PanelResizerControl_OnDragStarted;
            MouseLeftButtonUp += PanelResizerControl_OnDragCompleted;
            // Loss of capture also ends the drag. The ReleaseMouseCapture inside the completion
            // handler raises LostMouseCapture again, but by then IsDragging is false, so that
            // second call returns at once.
            LostMouseCapture += PanelResizerControl_OnDragCompleted;
            MouseMove += PanelResizerControl_OnDragDelta;
        }

        private void PanelResizerControl_OnInitialized(object sender, EventArgs e)
        {
            IsTabStop = false;
        }

        public object ResizeTarget
        {
            get => GetValue(ResizeTargetProperty);
            set => SetValue(ResizeTargetProperty, value);
        }

        public OrientationEnum ResizeDirection
        {
            get => (OrientationEnum)GetValue(ResizeDirectionProperty);
            set => SetValue(ResizeDirectionProperty, value);
        }

        /// <summary>
        /// A routed event is an event which is processed in different ways, depending on the way the event has been subscribed.
        /// </summary>
        public static RoutedEvent StartResizeEvent { get; }
        public static RoutedEvent EndResizeEvent { get; }

        public event RoutedEventHandler StartResize
        {
            add => AddHandler(StartResizeEvent, value);
            remove => RemoveHandler(StartResizeEvent, value);
        }

        public event RoutedEventHandler EndResize
        {
            add => AddHandler(EndResizeEvent, value);
            remove => RemoveHandler(EndResizeEvent, value);
        }

        private void PanelResizerControl_OnDragStarted(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement target = ResizeTarget as FrameworkElement;
            // A drag needs a FrameworkElement target, a direction other than None and a successful
            // mouse capture; otherwise the press is ignored.
            if (target is null || ResizeDirection == OrientationEnum.None || !CaptureMouse())
            {
                return;
            }
            // The event is raised before the snapshot, so FloatingPanel already knows the
            // direction when the first resize message arrives.
            RaiseEvent(new StartResizeEventArgs(ResizeDirection));
            // Setting TargetElement captures the target's min, max and actual size plus the start
            // cursor position.
            TargetElement = target;
            IsDragging = true;
        }

        public static Point GetCursorPosition(bool deviceIndependent)
        {
            Point pos = RibbonUtil.GetCursorPosition();
            if (!deviceIndependent)
            {
                return pos;

            }
            // For device-independent units each axis is divided by this scale, for example x 300
            // with a scale of 1.5 gives 200.
            Vector vector = Window.GetDeviceIndependentScale(IntPtr.Zero);
            pos.X /= vector.X;
            pos.Y /= vector.Y;
            return pos;
        }

        public Size TargetSizeKeepInRange()
        {
            double width = 0;
            double height = 0;
            Point cur = GetCursorPosition(true);
            if (((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnLeft))
            {
                // The left edge grows the width as the cursor moves left. For example, with the
                // start at x 500 and the cursor at 450, width is +50, and an initial width of 200
                // becomes 250.
                width = TargetInitPosition.X - cur.X;
            }
            else if (((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnRight))
            {
                width = cur.X - TargetInitPosition.X;
            }
            if (((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnTop))
            {
                height = TargetInitPosition.Y - cur.Y;
            }
            else if (((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnBottom))
            {
                height = cur.Y - TargetInitPosition.Y;
            }
            // Negative results are floored at 0 before clamping.
            var size = new Size(Math.Max(0, TargetInitSize.Width + width), Math.Max(0, TargetInitSize.Height + height));
            // Clamping runs only when min does not exceed max on both axes. For example, MinWidth
            // 100 and MaxWidth 400 turn a raw 450 into 400. With inverted limits the raw size is
            // used.
            if (TargetMinSize.Width <= TargetMaxSize.Width && TargetMinSize.Height <= TargetMaxSize.Height)
            {
                size.Width = Math.Min(size.Width, TargetMaxSize.Width);
                size.Width = Math.Max(size.Width, TargetMinSize.Width);

                size.Height = Math.Min(size.Height, TargetMaxSize.Height);
                size.Height = Math.Max(size.Height, TargetMinSize.Height);
            }
            return size;
        }

        private void PanelResizerControl_OnDragDelta(object sender, MouseEventArgs e)
        {
            if (!IsDragging)
            {
                return;
            }
            Size size = TargetSizeKeepInRange();
            // Only the axes named in ResizeDirection are written, so a pure left drag leaves
            // Height alone.
            if (((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnLeft) ||
                ((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnRight))
            {
                TargetElement.Width = size.Width;
            }

            if (((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnTop) ||
                ((OrientationEnum)ResizeDirection).HasFlag(OrientationEnum.EnBottom))
            {
                TargetElement.Height = size.Height;
            }
        }

        private void PanelResizerControl_OnDragCompleted(object sender, MouseEventArgs e)
        {
            if (!IsDragging)
            {
                return;
            }
            // The flag is cleared before ReleaseMouseCapture so that the re-entrant
            // LostMouseCapture call exits early.
            IsDragging = false;
            TargetElement = null;
            ReleaseMouseCapture();
            RaiseEvent(new RoutedEventArgs(EndResizeEvent));
        }

        private bool IsDragging { get; set; }

        private FrameworkElement _targetElement;
        private FrameworkElement TargetElement
        {
            get => _targetElement;
            set
            {
                _targetElement = value;
                // Only a non-null assignment refreshes the snapshot; clearing it leaves the old
                // values, which are not read while IsDragging is false.
                if (_targetElement is not null)
                {
                    TargetMinSize = new Size(_targetElement.MinWidth, _targetElement.MinHeight);
                    TargetMaxSize = new Size(_targetElement.MaxWidth, _targetElement.MaxHeight);
                    TargetInitSize = new Size(_targetElement.ActualWidth, _targetElement.ActualHeight);
                    TargetInitPosition = GetCursorPosition(true);
                }
            }
        }

        private Size TargetMinSize { get; set; }
        private Size TargetMaxSize { get; set; }

        private Size TargetInitSize { get; set; }

        private Point TargetInitPosition { get; set; }

        #region StartResize event

        /// <summary>
        /// Delegate StartResizeEventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal delegate void StartResizeEventHandler(object sender, StartResizeEventArgs e);

        /// <summary>
        /// Event Args
        /// </summary>
        internal class StartResizeEventArgs : RoutedEventArgs
        {
            /// <summary>
            /// The args are tied to StartResizeEvent, so raising them always routes as StartResize.
            /// </summary>
            public StartResizeEventArgs(OrientationEnum direction) : base(StartResizeEvent)
            {
                ResizeDirection = direction;
            }

            public OrientationEnum ResizeDirection { get; }
        }
        #endregion
    }
}
