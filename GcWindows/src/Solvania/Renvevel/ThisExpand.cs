/*
 * Extension helpers of the shell's panels: conversion between device pixels and WPF units with the
 * screen's scale (Util.DeviceIndependentScale), the WPF window that holds an element, showing a
 * panel window modeless over the main frame or over the current drawing window, the size set
 * locally on an element, and setting a system variable.
 */
using System.Windows;
using System.Windows.Interop;
using Solvania.Renvevel.Internal;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel
{
    internal static class ThisExpand
    {
        public static Point Pixel2DIP(this Point point)
        {
            return new Point(point.X / Util.DeviceIndependentScale.X, point.Y / Util.DeviceIndependentScale.Y);
        }

        public static Size Pixel2DIP(this Size size)
        {
            return new Size(size.Width / Util.DeviceIndependentScale.X, size.Height / Util.DeviceIndependentScale.Y);
        }

        public static Rect Pixel2DIP(this Rect rect)
        {
            return new Rect(rect.TopLeft.Pixel2DIP(), rect.Size.Pixel2DIP());
        }

        public static Point DIP2Pixel(this Point point)
        {
            return new Point(point.X * Util.DeviceIndependentScale.X, point.Y * Util.DeviceIndependentScale.Y);
        }

        public static Size DIP2Pixel(this Size size)
        {
            return new Size(size.Width * Util.DeviceIndependentScale.X, size.Height * Util.DeviceIndependentScale.Y);
        }

        /// <summary>The WPF window that holds the element; null for one hosted in a native window.</summary>
        public static Window GetOwnerWindow(this DependencyObject element)
        {
            return Window.GetWindow(element);
        }

        /// <summary>Shows the window without blocking, owned by the main frame.</summary>
        public static void ShowModelessWindow(this Window window)
        {
            new WindowInteropHelper(window).Owner = CoreApplication.MainWindow.Handle;
            window.Show();
        }

        /// <summary>Shows the window without blocking, owned by the current drawing window.</summary>
        public static void ShowModelessWindowDocWnd(Window window)
        {
            new WindowInteropHelper(window).Owner = InternalUtils.GetCurDocWindowHandle();
            window.Show();
        }

        /// <summary>The width and height set on the element itself; null unless both are.</summary>
        public static Size? GetLocalSize(this FrameworkElement element)
        {
            if (element.ReadLocalValue(FrameworkElement.WidthProperty) == DependencyProperty.UnsetValue
                || element.ReadLocalValue(FrameworkElement.HeightProperty) == DependencyProperty.UnsetValue)
            {
                return null;
            }
            return new Size(element.Width, element.Height);
        }

        public static void SetSysVariable(string name, object value)
        {
            CoreApplication.SetSystemVariable(name, value);
        }
    }
}
