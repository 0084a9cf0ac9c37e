/*
 * Value converters of the array editing ribbon. A path array places its items by dividing the
 * path (method 0) or by measuring a spacing along it (method 1); the item spacing can be typed in
 * only when it is measured, and otherwise the box shows the path's length.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>Passes the array's values to the ribbon and the ribbon's edits to the array.</summary>
    internal class UpdateArrayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>The item spacing of a path array (FillPath, Method) can be typed in when it is measured.</summary>
    internal class MultiValueToPathArrayItemSpanEnabledConverter : IMultiValueConverter
    {
        internal const int Measure = 1;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.Length == 2 && HatchEditContext.ToShort(values[1]) == Measure;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The item spacing box of a path array (ItemSpan, Length, Method): the spacing when it is
    /// measured, the path's length when the path is divided; an edit sets the spacing.
    /// </summary>
    internal class MultiValueToPathArrayItemSpanConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 3)
                return DependencyProperty.UnsetValue;
            return HatchEditContext.ToShort(values[2]) == MultiValueToPathArrayItemSpanEnabledConverter.Measure ? values[0] : values[1];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new[] { value, Binding.DoNothing, Binding.DoNothing };
        }
    }
}
