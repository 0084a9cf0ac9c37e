/*
 * A list box for the customize popup that highlights the focused row with a theme brush and lets
 * mouse hover move keyboard focus, so hover and keyboard selection share one highlight. Each
 * generated row container gets handlers: moving over a row focuses it, leaving returns focus to
 * the list, and gaining or losing keyboard focus sets or resets the background of the row's border
 * named PART_Border. The focus brush is read from the current theme on first need and again on
 * every theme change. Page Up and Page Down are kept inside the list.
 */
using System;
using System.Windows.Controls;
using Solvania.Windows;
using System.Windows.Input;
using Solvania.Internal.Windows;
using System.Windows.Media;
using System.Windows;

namespace Solvania.Private.Windows.ToolBars
{
    internal class QuickAccessToolBarCustomizeListBox : System.Windows.Controls.ListBox
    {
        const string ItemBorderName = "PART_Border";
        private SolidColorBrush _focusedElementBackgroundBrush = null;
        /// <summary>
        /// Depth budget passed to GetDescendantByType when looking for a row's border.
        /// </summary>
        private int _searchDepth = 2;

        public QuickAccessToolBarCustomizeListBox()
        {
            // Keeps the cached focus brush in step with the active theme.
            ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
        }

        void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            UpdateFocusBackGroundBrush();
        }

        private void UpdateFocusBackGroundBrush()
        {
            Theme theme = ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme] as Theme;
            ResourceDictionary resource = theme.ThemeResource;

            // Null when the theme lacks this key or the value is not a SolidColorBrush; rows then
            // get no focus highlight.
            _focusedElementBackgroundBrush = resource[new ComponentResourceKey(typeof(Theme), @"RibbonControlFocusedBackgroundBrush")] as SolidColorBrush;
        }

        private UIElement GetDescendantByType(UIElement element, Type typeToFind, string name, int searchDepth)
        {
            if (element == null) { return null; }

            // A match needs both the type and the exact Name; the element itself is checked before
            // its children.
            if (typeToFind.IsInstanceOfType(element) && (element as FrameworkElement).Name.Equals(name)) { return element; }

            // A depth of zero stops the walk at the current element.
            if (searchDepth == 0) { return null; }

            UIElement foundElem = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                UIElement child = VisualTreeHelper.GetChild(element, i) as UIElement;
                foundElem = GetDescendantByType(child, typeToFind, name, searchDepth - 1);
                // The first match in child order is returned.
                if (foundElem != null) { break; }
            }

            return foundElem;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            KeyboardNavigationMode oldMode = KeyboardNavigation.GetDirectionalNavigation(this);
            if (e.Key == Key.PageDown || e.Key == Key.PageUp)
            {
                // Contained directional navigation makes paging stop at the first or last row
                // instead of moving focus out of the list; the previous mode is restored after the
                // base handling.
                KeyboardNavigation.SetDirectionalNavigation(this, KeyboardNavigationMode.Contained);
            }

            base.OnKeyDown(e);

            if (e.Key == Key.PageDown || e.Key == Key.PageUp)
            {
                KeyboardNavigation.SetDirectionalNavigation(this, oldMode);
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // Each generated row is a plain ListBoxItem wired to the hover and focus handlers
            // below.
            ListBoxItem container = new ListBoxItem();
            container.MouseMove += ListBoxItem_OnMouseMove;
            container.MouseLeave += ListBoxItem_OnMouseLeave;
            container.GotKeyboardFocus += ListBoxItem_GotKeyboardFocus;
            container.LostKeyboardFocus += ListBoxItem_LostKeyboardFocus;
            return container;
        }

        private void ListBoxItem_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ListBoxItem currentListItem = sender as ListBoxItem;
            if (currentListItem != null)
            {
                Border border = GetDescendantByType(currentListItem, typeof(Border), ItemBorderName, _searchDepth) as Border;

                if (border != null)
                {
                    // The border's background is re-evaluated once focus leaves the row.
                    border.InvalidateProperty(Control.BackgroundProperty);
                }
            }
        }

        private void ListBoxItem_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ListBoxItem currentListItem = sender as ListBoxItem;
            if (currentListItem != null)
            {
                Border border = GetDescendantByType(currentListItem, typeof(Border), ItemBorderName, _searchDepth) as Border;

                if (border != null)
                {
                    // The brush is loaded on first focus if no theme change has loaded it yet.
                    if (_focusedElementBackgroundBrush == null)
                    {
                        UpdateFocusBackGroundBrush();
                    }
                    if (_focusedElementBackgroundBrush != null)
                    {
                        // SetCurrentValue changes the shown background without replacing a style
                        // or binding on the border.
                        border.SetCurrentValue(Control.BackgroundProperty, _focusedElementBackgroundBrush);
                    }
                }
            }
        }

        private void ListBoxItem_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (sender is ListBoxItem fe)
            {
                // Hover moves keyboard focus onto the row, which in turn triggers the focus
                // highlight.
                Keyboard.Focus(fe);
            }
        }

        private void ListBoxItem_OnMouseLeave(object sender, MouseEventArgs e)
        {
            if (sender is ListBoxItem)
            {
                // Leaving a row hands focus back to the list itself, so the row's highlight is
                // reset.
                Keyboard.Focus(this);
            }
        }
    }
}
