/*
 * A one-way converter that collapses any element bound to an empty or missing string and shows it
 * otherwise.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Solvania.Renvevel.ViewModel.FullScreenTip
{
    public class StringNotEmptyToVisibilityConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, an empty string and any non-string value all give Collapsed. A string of
            // spaces counts as non-empty and gives Visible.
            var tip = value as string;
            if (!string.IsNullOrEmpty(tip))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed; 
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back always throws, so only one-way bindings can use this converter.
            throw new NotSupportedException();
        }

        #endregion
    }
}
