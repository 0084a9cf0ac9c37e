/*
 * Turns an integer flag into a boolean for a ribbon binding. Among ints only 1 yields true, so 0
 * or 2 yield false, while null or any non-int value, such as a boxed short 0, yields true.
 * Converting back is not supported.
 */
using System.Windows;
using System.Windows.Data;

namespace Solvania.Renvevel.Ribbon
{
    class PathArrayMethodToBooleanConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return true;
            }

            if (value is int)
            {
                int output = (int)value;
                return output == 1;
            }

            return true;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
