/*
 * Converters of the command line's bindings: a system colour setting to a brush, and visibility
 * from flags (shown when none of them is set, or when any of them is set or a count is above 0).
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>A colour (WPF or GDI) to a frozen solid brush.</summary>
    internal class SysColorToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Color color;
            if (value is Color wpfColor)
                color = wpfColor;
            else if (value is System.Drawing.Color gdiColor)
                color = Color.FromArgb(gdiColor.A, gdiColor.R, gdiColor.G, gdiColor.B);
            else
                return Binding.DoNothing;
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as SolidColorBrush)?.Color ?? Binding.DoNothing;
        }
    }

    /// <summary>Visible when none of the flags is set.</summary>
    internal class BoolInvertVisibilityAnd : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.Any(BoolToVisibilityOr.IsSet) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>Visible when the flag (or any of the flags) is set, or the count is above 0.</summary>
    internal class BoolToVisibilityOr : IValueConverter, IMultiValueConverter
    {
        internal static bool IsSet(object value)
        {
            if (value is bool flag)
                return flag;
            if (value is IConvertible number && !(value is string))
                return number.ToDouble(CultureInfo.InvariantCulture) > 0;
            return false;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return IsSet(value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.Any(IsSet) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
