/*
 * Provides a ribbon toggle button that pops up the toolbar context menu on any mouse button press
 * or when its key tip is used. Class handlers registered once in the static constructor catch
 * mouse-down, key-tip access and key-tip activation; the thunks cast the sender and forward to
 * instance methods, and the key-tip methods act only when this button is the original source.
 * ShowToolBarMenu places the menu at the button's lower-left screen corner and keeps IsChecked
 * true while RibbonInterface tracks it. When the template is applied, IsTwoLineText is derived
 * from the label text.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows.Data;
using Solvania.Internal.Windows;

using Solvania.JalveTor;
using Solvania.JalveTor.KeyTip;

namespace Solvania.Renvevel.Ribbon
{
    class ToolbarDropDownButtonControl : RibbonToggleButton
    {
        public static readonly DependencyProperty IsTwoLineTextProperty =
            DependencyProperty.Register("IsTwoLineText", typeof(bool), typeof(ToolbarDropDownButtonControl), new PropertyMetadata(false));

        public bool IsTwoLineText
        {
            get
            {
                return (bool)GetValue(IsTwoLineTextProperty);
            }
            set
            {
                SetValue(IsTwoLineTextProperty, value);
            }
        }

        static ToolbarDropDownButtonControl()
        {
            // Passing true registers the handler for already handled events too, so the menu still
            // opens when the toggle button's own mouse handling has marked the press handled.
            EventManager.RegisterClassHandler(
               typeof(ToolbarDropDownButtonControl), Mouse.MouseDownEvent,
               new MouseButtonEventHandler(OnMouseDown), true);

            EventManager.RegisterClassHandler(typeof(ToolbarDropDownButtonControl), Solvania.JalveTor.KeyTip.HcKeyTipService.KeyTipAccessedEvent, new KeyTipAccessedEventHandler(OnKeyTipAccessedThunk));

            EventManager.RegisterClassHandler(typeof(ToolbarDropDownButtonControl), Solvania.JalveTor.KeyTip.HcKeyTipService.ActivatingKeyTipEvent, new ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // A label containing \n or \r sets IsTwoLineText to false, while a label without them,
            // or no label at all, sets it to true.
            if (Label != null)
            {
                if (Label.Contains("\n") || Label.Contains("\r"))
                {
                    IsTwoLineText = false;
                }
                else
                {
                    IsTwoLineText = true;
                }
            }
            else
            {
                IsTwoLineText = true;
            }
        }

        private void ShowToolBarMenu()
        {  


           // The top-left and bottom-right corners, both in screen coordinates, form the button's
           // rectangle. Example: a corner at (200, 50) and a height of 60 put the
           // menu at x 200, y 110.
           Point p=  this.PointToScreen(new Point(0,0));
           Point pEnd = this.PointToScreen(new Point(ActualWidth, ActualHeight));

           Rect trackBarPopupRect = new Rect(p, pEnd);
            
            // IsChecked stays true for the whole tracking call and is reset afterwards; a thrown
            // exception is written to the console and does not skip the reset.
            IsChecked = true;
            try
            {
                // The casts truncate toward zero, so a bottom of 110.7 becomes 110.
                RibbonInterface.Instance.TrackToolBarCtxMenu((Int32)trackBarPopupRect.Left, (Int32)trackBarPopupRect.Bottom);
            }
            catch (Exception e) {
                Console.WriteLine (e.Message);
            }
            IsChecked = false;
        }
        protected virtual void OnKeyTipAccessed(object sender, KeyTipAccessedEventArgs e)
        {
            if (e.OriginalSource == this)
            {
                // When called through OnKeyTipAccessedThunk, sender is this same control; focus
                // moves to the button after the menu call.
                ToolbarDropDownButtonControl control = sender as ToolbarDropDownButtonControl;
                if (control != null)
                {
                    control.ShowToolBarMenu();
                }

                Focus();
                e.Handled = true;
            }
        }

        internal virtual void OnActivatingKeyTip(ActivatingKeyTipEventArgs e)
        {
            if (e.OriginalSource == (object)this)
            {
                Solvania.JalveTor.KeyTip.RibbonHelper.SetKeyTipPlacementForButton(this, e, null);
                e.Handled = true;
            }
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            ToolbarDropDownButtonControl dropdowm = sender as ToolbarDropDownButtonControl;
            if (dropdowm != null)
            {
                // Any mouse button opens the menu, since MouseDownEvent is not limited to the left
                // button.
                dropdowm.ShowToolBarMenu();
            }         
        }

        private static void OnKeyTipAccessedThunk(object sender, KeyTipAccessedEventArgs e)
        {
            ToolbarDropDownButtonControl obj = sender as ToolbarDropDownButtonControl;
            if (obj != null)
            {
                obj.OnKeyTipAccessed(sender, e);
            }
        }

        private static void OnActivatingKeyTipThunk(object sender, ActivatingKeyTipEventArgs e)
        {
            ToolbarDropDownButtonControl obj = sender as ToolbarDropDownButtonControl;
            if (obj != null)
            {
                obj.OnActivatingKeyTip(e);
            }
        }
    }
}
