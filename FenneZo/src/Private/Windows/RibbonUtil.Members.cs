/*
 * Helpers of the ribbon controls: walking the visual tree up to an ancestor or down to a
 * descendant of a given type, the cursor position in screen pixels, the low word of a message
 * parameter, and moving the keyboard focus to the n-th focusable element of a popup.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Solvania.Internal.Windows;

namespace Solvania.Private.Windows
{
    internal static class RibbonUtil
    {
        /// <summary>
        /// The nearest visual ancestor of element that is of type ancestorType or derives from it.
        /// With crossPopups the walk goes on through logical parents where the visual tree ends,
        /// so it leaves a popup for the element that owns it.
        /// </summary>
        public static DependencyObject GetAncestor(DependencyObject element, Type ancestorType, bool crossPopups = false)
        {
            DependencyObject current = GetParent(element, crossPopups);
            while (current != null)
            {
                if (ancestorType.IsInstanceOfType(current))
                {
                    return current;
                }
                current = GetParent(current, crossPopups);
            }
            return null;
        }

        private static DependencyObject GetParent(DependencyObject element, bool crossPopups)
        {
            DependencyObject parent = null;
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                parent = VisualTreeHelper.GetParent(element);
            }
            if (parent == null && crossPopups)
            {
                parent = LogicalTreeHelper.GetParent(element);
            }
            return parent;
        }

        /// <summary>
        /// The first descendant of element, breadth first, that is of type descendantType or
        /// derives from it; element itself counts.
        /// </summary>
        public static DependencyObject GetDescendantByType(DependencyObject element, Type descendantType)
        {
            if (element == null)
            {
                return null;
            }
            Queue<DependencyObject> pending = new Queue<DependencyObject>();
            pending.Enqueue(element);
            while (pending.Count > 0)
            {
                DependencyObject current = pending.Dequeue();
                if (descendantType.IsInstanceOfType(current))
                {
                    return current;
                }
                if (current is FrameworkElement frameworkElement)
                {
                    frameworkElement.ApplyTemplate();
                }
                if (current is Visual)
                {
                    int count = VisualTreeHelper.GetChildrenCount(current);
                    for (int i = 0; i < count; i++)
                    {
                        pending.Enqueue(VisualTreeHelper.GetChild(current, i));
                    }
                }
            }
            return null;
        }

        /// <summary>The cursor position in screen pixels.</summary>
        public static Point GetCursorPosition()
        {
            NativeMethods.POINT point;
            NativeMethods.GetCursorPos(out point);
            return new Point(point.X, point.Y);
        }

        public static int Loword(int value)
        {
            return value & 0xFFFF;
        }

        /// <summary>
        /// Moves the keyboard focus to the index-th focusable element inside the popup's content
        /// (0 is the first); nothing happens when there are fewer.
        /// </summary>
        public static void SetPopupItemFocusByPos(UIElement popupChild, int index)
        {
            if (popupChild == null || index < 0)
            {
                return;
            }
            int found = 0;
            Queue<DependencyObject> pending = new Queue<DependencyObject>();
            pending.Enqueue(popupChild);
            while (pending.Count > 0)
            {
                DependencyObject current = pending.Dequeue();
                if (current is UIElement element && element != popupChild && element.Focusable && element.IsVisible && element.IsEnabled)
                {
                    if (found == index)
                    {
                        Keyboard.Focus(element);
                        return;
                    }
                    found++;
                    continue;
                }
                int count = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < count; i++)
                {
                    pending.Enqueue(VisualTreeHelper.GetChild(current, i));
                }
            }
        }
    }
}
