/*
 * Popup subclass that registers a KeyboardFocusableElement dependency property holding a
 * UIElement. Its opened, key-down and mouse-button overrides have empty bodies and call no base
 * method, so the Popup and UIElement handling for those steps does not run on this class.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows
{
    internal class ToggleAblePopup : Popup
    {
        public static readonly DependencyProperty KeyboardFocusableElementProperty =
            DependencyProperty.Register(
                "KeyboardFocusableElement",
                typeof(UIElement),
                typeof(ToggleAblePopup),
                new PropertyMetadata(null));

        public UIElement KeyboardFocusableElement { get { return (UIElement)GetValue(KeyboardFocusableElementProperty); } set { SetValue(KeyboardFocusableElementProperty, value); } }

        protected override void OnOpened(EventArgs e)
        {
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
        }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
        }

        protected override void OnPreviewMouseRightButtonUp(MouseButtonEventArgs e)
        {
        }
    }
}
