/*
 * Helpers of the key tip service and of the application menu: where an element stands (a
 * ribbon tab, the quick access toolbar's row or overflow, the application menu, the tab
 * overflow), walking up across popups, keyboard focus inside popups, the culture of an element,
 * and where the key tips of buttons, tabs and quick access toolbar items are placed.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Solvania.Internal.Windows;
using Solvania.Private.Windows;
using Solvania.Private.Windows.AppMenu;
using Solvania.Private.Windows.ToolBars;
using Solvania.Windows;

namespace Solvania.JalveTor.KeyTip
{
    internal static class RibbonHelper
    {
        #region Where an element stands

        private static bool HasAncestor(DependencyObject element, Type ancestorType)
        {
            return element != null && RibbonUtil.GetAncestor(element, ancestorType, true) != null;
        }

        /// <summary>True when ancestor is element or contains it, popups included.</summary>
        public static bool IsAncestorOf(DependencyObject ancestor, DependencyObject element)
        {
            if (ancestor == null || element == null)
            {
                return false;
            }
            for (DependencyObject current = element; current != null; current = RibbonUtil.GetAncestor(current, typeof(DependencyObject), true))
            {
                if (current == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ExistsInQAT(DependencyObject element)
        {
            return HasAncestor(element, typeof(QuickAccessToolBar));
        }

        /// <summary>True for elements in the quick access toolbar's row.</summary>
        public static bool ExistsInQATVisiblePanel(DependencyObject element)
        {
            return HasAncestor(element, typeof(QuickAccessToolBarPanel));
        }

        /// <summary>True for elements in the quick access toolbar's overflow.</summary>
        public static bool ExistsInQATOverflowPanel(DependencyObject element)
        {
            return HasAncestor(element, typeof(QuickAccessToolBarOverflowPanel));
        }

        /// <summary>True for quick access toolbar elements that are shown.</summary>
        public static bool IsShowingQATElement(DependencyObject element)
        {
            return element is UIElement uiElement && uiElement.IsVisible;
        }

        /// <summary>True for elements of a ribbon (its tab bar and panels), the quick access toolbar aside.</summary>
        public static bool ExistsInTab(DependencyObject element)
        {
            return HasAncestor(element, typeof(RibbonControl)) && !ExistsInQAT(element);
        }

        public static bool ExistsInAPM(DependencyObject element)
        {
            return HasAncestor(element, typeof(ApplicationMenuControl))
                || (ComponentManager.AppMenu != null && element == ComponentManager.AppMenu.ApplicationMenuButton);
        }

        /// <summary>True for tab buttons in the list of tabs that did not fit the tab bar.</summary>
        public static bool ExistsInOverFlowTab(DependencyObject element)
        {
            return HasAncestor(element, typeof(RibbonTabItemsSpillPanel));
        }

        /// <summary>The element itself when it is a UIElement, otherwise its nearest UIElement ancestor.</summary>
        public static UIElement GetContainingUIElement(DependencyObject element)
        {
            return element as UIElement ?? RibbonUtil.GetAncestor(element, typeof(UIElement), true) as UIElement;
        }

        /// <summary>The culture of the element's language, or null.</summary>
        public static CultureInfo GetCultureInfo(DependencyObject element)
        {
            XmlLanguage language = element.GetValue(FrameworkElement.LanguageProperty) as XmlLanguage;
            try
            {
                return language?.GetSpecificCulture();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public static Visual TryGetChild(Popup popup)
        {
            return popup?.Child;
        }

        #endregion

        #region Events and focus

        public static void AddHandler(DependencyObject element, RoutedEvent routedEvent, Delegate handler)
        {
            if (element is UIElement uiElement)
            {
                uiElement.AddHandler(routedEvent, handler);
            }
            else if (element is ContentElement contentElement)
            {
                contentElement.AddHandler(routedEvent, handler);
            }
            else if (element is UIElement3D element3D)
            {
                element3D.AddHandler(routedEvent, handler);
            }
        }

        public static void RemoveHandler(DependencyObject element, RoutedEvent routedEvent, Delegate handler)
        {
            if (element is UIElement uiElement)
            {
                uiElement.RemoveHandler(routedEvent, handler);
            }
            else if (element is ContentElement contentElement)
            {
                contentElement.RemoveHandler(routedEvent, handler);
            }
            else if (element is UIElement3D element3D)
            {
                element3D.RemoveHandler(routedEvent, handler);
            }
        }

        /// <summary>Gives element the keyboard focus; true when it has it.</summary>
        public static bool Focus(DependencyObject element)
        {
            return element is IInputElement inputElement && Keyboard.Focus(inputElement) == inputElement;
        }

        public static DependencyObject PredictFocus(DependencyObject element, FocusNavigationDirection direction)
        {
            return (element as UIElement)?.PredictFocus(direction) ?? (element as ContentElement)?.PredictFocus(direction);
        }

        /// <summary>
        /// Gives the popup's window the Win32 focus, so keyboard input reaches the popup, then
        /// gives element the keyboard focus.
        /// </summary>
        public static void KeyboardFocusForPopup(UIElement element, IntPtr popupHandle)
        {
            if (element == null)
            {
                return;
            }
            if (popupHandle != IntPtr.Zero && NativeMethods.GetFocus() != popupHandle)
            {
                NativeMethods.SetFocus(popupHandle);
            }
            Keyboard.Focus(element);
        }

        /// <summary>Moves the keyboard focus from element in direction, inside the popup.</summary>
        public static bool UIElementMoveFocusForPopup(UIElement element, FocusNavigationDirection direction, IntPtr popupHandle)
        {
            KeyboardFocusForPopup(element, popupHandle);
            return element.MoveFocus(new TraversalRequest(direction));
        }

        #endregion

        #region Key tip placement

        /// <summary>
        /// Key tips of large buttons stand centred on their lower edge, those of small buttons on
        /// their left edge, vertically centred; placementTarget, when given, is what they are
        /// placed on.
        /// </summary>
        public static void SetKeyTipPlacementForButton(DependencyObject element, ActivatingKeyTipEventArgs e, UIElement placementTarget)
        {
            if (placementTarget != null)
            {
                e.PlacementTarget = placementTarget;
            }
            bool isLarge = (element as FrameworkElement)?.DataContext is RibbonItem item && item.Size == RibbonItemSize.Large;
            if (isLarge)
            {
                e.KeyTipHorizontalPlacement = KeyTipHorizontalPlacement.KeyTipCenterAtTargetCenter;
                e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipCenterAtTargetBottom;
            }
            else
            {
                e.KeyTipHorizontalPlacement = KeyTipHorizontalPlacement.KeyTipCenterAtTargetLeft;
                e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipCenterAtTargetCenter;
            }
        }

        /// <summary>Key tips of tabs stand centred below the tab.</summary>
        public static void SetKeyTipPlacementForTab(DependencyObject element, ActivatingKeyTipEventArgs e)
        {
            e.KeyTipHorizontalPlacement = KeyTipHorizontalPlacement.KeyTipCenterAtTargetCenter;
            e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipCenterAtTargetBottom;
        }

        /// <summary>Key tips of quick access toolbar items stand centred below the item.</summary>
        public static void SetDefaultQatKeyTipPlacement(ActivatingKeyTipEventArgs e)
        {
            e.KeyTipHorizontalPlacement = KeyTipHorizontalPlacement.KeyTipCenterAtTargetCenter;
            e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipTopAtTargetBottom;
        }

        /// <summary>
        /// The key tip of a panel's dialog launcher button (in the panel's title bar) stands
        /// centred on the button, so it does not cover the title.
        /// </summary>
        public static void AdjustPartDialogLaucherBtnKeyTipPos(DependencyObject element, ActivatingKeyTipEventArgs e)
        {
            if (element is FrameworkElement frameworkElement && frameworkElement.Name == DialogLauncherButtonName)
            {
                e.KeyTipHorizontalPlacement = KeyTipHorizontalPlacement.KeyTipCenterAtTargetCenter;
                e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipCenterAtTargetCenter;
            }
        }

        /// <summary>The name of the dialog launcher button in a panel's template.</summary>
        public const string DialogLauncherButtonName = "DialogLauncherButton";

        #endregion
    }

    /// <summary>
    /// Walks the visual tree: the root of an element, and whether one element contains another.
    /// </summary>
    internal static class TreeHelper
    {
        public static DependencyObject FindVisualRoot(DependencyObject element)
        {
            DependencyObject root = element;
            for (DependencyObject parent = element; parent != null; parent = GetVisualParent(parent))
            {
                root = parent;
            }
            return root;
        }

        public static bool IsVisualAncestorOf(DependencyObject ancestor, DependencyObject element)
        {
            for (DependencyObject current = element; current != null; current = GetVisualParent(current))
            {
                if (current == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        private static DependencyObject GetVisualParent(DependencyObject element)
        {
            return element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(element) : null;
        }
    }

    /// <summary>
    /// Dependency property helpers.
    /// </summary>
    internal static class PropertyHelper
    {
        /// <summary>True when the property has no value of its own on the element (only its default).</summary>
        public static bool IsDefaultValue(DependencyObject element, DependencyProperty property)
        {
            return DependencyPropertyHelper.GetValueSource(element, property).BaseValueSource == BaseValueSource.Default;
        }
    }
}
