/*
 * The adorner that shows one key tip. It is placed on the element's visual root and puts its
 * key tip control at the spot the placement values give on the placement target (or on the
 * adorned element): the named point of the key tip (its left, centre or right, top, centre or
 * bottom) goes to the named point of the target, moved by the offsets. Once the adorner layer is
 * laid out, NudgeIntoAdornerLayerBoundary moves a key tip that would stick out back inside.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Documents;
using System.Windows.Media;

namespace Solvania.JalveTor.KeyTip
{
    internal class HcKeyTipAdorner : Adorner
    {
        private readonly UIElement _placementTarget;
        private readonly KeyTipHorizontalPlacement _horizontalPlacement;
        private readonly KeyTipVerticalPlacement _verticalPlacement;
        private readonly double _horizontalOffset;
        private readonly double _verticalOffset;
        private readonly RibbonGroup _ownerRibbonGroup;
        private Vector _nudge;

        public HcKeyTipAdorner(UIElement adornedElement, UIElement placementTarget,
            KeyTipHorizontalPlacement horizontalPlacement, KeyTipVerticalPlacement verticalPlacement,
            double horizontalOffset, double verticalOffset, RibbonGroup ownerRibbonGroup)
            : base(adornedElement)
        {
            _placementTarget = placementTarget ?? adornedElement;
            _horizontalPlacement = horizontalPlacement;
            _verticalPlacement = verticalPlacement;
            _horizontalOffset = horizontalOffset;
            _verticalOffset = verticalOffset;
            _ownerRibbonGroup = ownerRibbonGroup;
            IsHitTestVisible = false;
        }

        public HcKeyTipControl KeyTipControl { get; private set; }

        /// <summary>Shows keyTipControl with the key tip of keyTipElement.</summary>
        public void LinkKeyTipControl(DependencyObject keyTipElement, HcKeyTipControl keyTipControl)
        {
            UnlinkKeyTipControl();
            KeyTipControl = keyTipControl;
            keyTipControl.Text = HcKeyTipService.GetKeyTip(keyTipElement);
            keyTipControl.IsEnabled = !(keyTipElement is UIElement element) || element.IsEnabled;
            Style style = HcKeyTipService.GetKeyTipStyle(keyTipElement);
            if (style != null)
            {
                keyTipControl.Style = style;
            }
            else
            {
                keyTipControl.ClearValue(StyleProperty);
            }
            AddVisualChild(keyTipControl);
            InvalidateMeasure();
        }

        public void UnlinkKeyTipControl()
        {
            if (KeyTipControl != null)
            {
                RemoveVisualChild(KeyTipControl);
                KeyTipControl.Text = null;
                KeyTipControl = null;
            }
            _nudge = new Vector();
        }

        protected override int VisualChildrenCount
        {
            get { return KeyTipControl != null ? 1 : 0; }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0 || KeyTipControl == null)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return KeyTipControl;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            KeyTipControl?.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new Size();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (KeyTipControl != null)
            {
                KeyTipControl.Arrange(new Rect(KeyTipPosition(), KeyTipControl.DesiredSize));
            }
            return finalSize;
        }

        /// <summary>
        /// One coordinate of the key tip along an axis. The WPF placement values are numbered
        /// 3 * (edge of the key tip: start, center, end) + (point of the target: start, center,
        /// end), so KeyTipCenterAtTargetRight = 5 puts the key tip's center on the target's end.
        /// </summary>
        private static double Place(int placement, double targetStart, double targetLength, double tipLength)
        {
            return targetStart + (placement % 3) * targetLength / 2 - (placement / 3) * tipLength / 2;
        }

        /// <summary>The top left of the key tip in the adorned element's coordinates.</summary>
        private Point KeyTipPosition()
        {
            Rect target = new Rect(_placementTarget.RenderSize);
            if (_placementTarget != AdornedElement && _placementTarget.IsDescendantOf(AdornedElement))
            {
                target = _placementTarget.TransformToAncestor(AdornedElement).TransformBounds(target);
            }
            Size size = KeyTipControl.DesiredSize;
            double x = Place((int)_horizontalPlacement, target.Left, target.Width, size.Width);
            double y = Place((int)_verticalPlacement, target.Top, target.Height, size.Height);
            if (_ownerRibbonGroup != null && _ownerRibbonGroup.IsDescendantOf(AdornedElement))
            {
                // Inside a group the key tips stand on the group's lower edge.
                Rect group = _ownerRibbonGroup.TransformToAncestor(AdornedElement).TransformBounds(new Rect(_ownerRibbonGroup.RenderSize));
                y = group.Bottom - size.Height / 2;
            }
            return new Point(x + _horizontalOffset + _nudge.X, y + _verticalOffset + _nudge.Y);
        }

        /// <summary>Moves the key tip back inside the adorner layer where it sticks out.</summary>
        public void NudgeIntoAdornerLayerBoundary(AdornerLayer adornerLayer)
        {
            if (KeyTipControl == null || !KeyTipControl.IsVisible || !KeyTipControl.IsDescendantOf(adornerLayer))
            {
                return;
            }
            Rect layer = new Rect(adornerLayer.RenderSize);
            Rect keyTip = KeyTipControl.TransformToAncestor(adornerLayer).TransformBounds(new Rect(KeyTipControl.RenderSize));
            Vector nudge = new Vector();
            if (keyTip.Left < layer.Left)
            {
                nudge.X = layer.Left - keyTip.Left;
            }
            else if (keyTip.Right > layer.Right)
            {
                nudge.X = layer.Right - keyTip.Right;
            }
            if (keyTip.Top < layer.Top)
            {
                nudge.Y = layer.Top - keyTip.Top;
            }
            else if (keyTip.Bottom > layer.Bottom)
            {
                nudge.Y = layer.Bottom - keyTip.Bottom;
            }
            if (nudge.X != 0 || nudge.Y != 0)
            {
                _nudge += nudge;
                InvalidateArrange();
            }
        }
    }

    /// <summary>
    /// The small box that shows a key tip's text; its look comes from its template
    /// (Themes/Generic.xaml) or from the element's KeyTipStyle.
    /// </summary>
    internal class HcKeyTipControl : Control
    {
        static HcKeyTipControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HcKeyTipControl), new FrameworkPropertyMetadata(typeof(HcKeyTipControl)));
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(HcKeyTipControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
