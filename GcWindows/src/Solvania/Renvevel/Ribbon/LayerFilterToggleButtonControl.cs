/*
 * Toggle button that shows the current layer filter name and, while checked, opens the layer
 * filter window below itself on mouse down. Each instance registers with the LayerFilter singleton
 * when it is built. SetCurLayerFliterName stores incoming names in the CurText dependency
 * property. A class-level mouse-down handler places the window.
 */
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;
using System.Windows.Media.Effects;

namespace Solvania.Renvevel.Ribbon
{
    internal class LayerFilterToggleButtonControl : RibbonToggleButton,
                                                    IRibbonLayerFilter
    {
        public static readonly DependencyProperty CurTextProperty;

        static LayerFilterToggleButtonControl()
        {
            CurTextProperty = DependencyProperty.Register("CurText", typeof(string), typeof(LayerFilterToggleButtonControl),
            new PropertyMetadata());

            // Passing true for handledEventsToo makes the handler run even after the button's own
            // mouse handling has marked the event handled.
            EventManager.RegisterClassHandler(typeof(LayerFilterToggleButtonControl), MouseDownEvent, new MouseButtonEventHandler(OnLayerFilterBtnMouseDown), true);
        }
        public LayerFilterToggleButtonControl() : base()
        {
            LayerFilter.Instance.Register(this);
        }

        public void SetCurLayerFliterName(string name)
        {
            if (this.CurText != name)
            {
                this.CurText = name;
            }
        }

        public string CurText
        {
            get { return (string)GetValue(CurTextProperty); }
            set { SetValue(CurTextProperty, value); }
        }

        private static void OnLayerFilterBtnMouseDown(object sender, MouseButtonEventArgs e)
        {
            LayerFilterToggleButtonControl filterButton = sender as LayerFilterToggleButtonControl;
            if (filterButton != null)
            {
                // Buttons that are unchecked or indeterminate do nothing.
                if (filterButton.IsChecked.HasValue && filterButton.IsChecked.Value)
                {
                    // The window is anchored at the button's bottom-left screen corner. A button
                    // at screen (300, 40) with ActualHeight 22 calls TrackLayerFilterWnd(300, 62),
                    // and the casts truncate any fraction.
                    Point point = filterButton.PointToScreen(new Point(0, 0));
                    Point end = filterButton.PointToScreen(new Point(filterButton.ActualWidth, filterButton.ActualHeight));
                    Rect rect = new Rect(point, end);
                    try
                    {
                        RibbonInterface.Instance.TrackLayerFilterWnd((int)rect.Left, (int)rect.Bottom);
                    }
                    catch (System.Exception ex)
                    {
                         Console.WriteLine(ex.Message);
                    }
                }
            }
        }
    }
}
