/*
 * Shows one RibbonPanel (its DataContext): the panel's items laid out by PanelView, its title
 * bar, and the popups of the slide-out and of the collapsed panel, all from its template
 * (Themes/Generic.xaml). PanelOrientation is inherited down the ribbon, so every panel lays out
 * for a horizontal or a vertical ribbon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Private.Windows
{
    internal class RibbonPanelControl : Control
    {
        static RibbonPanelControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonPanelControl), new FrameworkPropertyMetadata(typeof(RibbonPanelControl)));
        }

        public static readonly DependencyProperty PanelOrientationProperty =
            DependencyProperty.RegisterAttached("PanelOrientation", typeof(Orientation), typeof(RibbonPanelControl),
                new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.Inherits));

        public static Orientation GetPanelOrientation(DependencyObject element)
        {
            return (Orientation)element.GetValue(PanelOrientationProperty);
        }

        public static void SetPanelOrientation(DependencyObject element, Orientation value)
        {
            element.SetValue(PanelOrientationProperty, value);
        }
    }

    /// <summary>
    /// The title bar of a panel. SliderOutMaskVisibility is true while the title stands for a
    /// slide-out that cannot open (its key tip is then left out).
    /// </summary>
    internal class RibbonPanelTitleControl : ContentControl
    {
        static RibbonPanelTitleControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonPanelTitleControl), new FrameworkPropertyMetadata(typeof(RibbonPanelTitleControl)));
        }

        public static readonly DependencyProperty SliderOutMaskVisibilityProperty =
            DependencyProperty.Register("SliderOutMaskVisibility", typeof(bool), typeof(RibbonPanelTitleControl), new FrameworkPropertyMetadata(false));

        public bool SliderOutMaskVisibility
        {
            get { return (bool)GetValue(SliderOutMaskVisibilityProperty); }
            set { SetValue(SliderOutMaskVisibilityProperty, value); }
        }
    }
}
