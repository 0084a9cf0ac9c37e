/*
 * Maps a short to a bool that is true only when the value is zero, in both directions. A null
 * value gives false, and a value that is not a boxed short throws InvalidCastException on
 * unboxing.
 */
using System; using System.Drawing;
using System.Globalization;
using System.Windows.Data;

namespace Solvania.Renvevel.Internal.Windows
{
    class SysMenuControlCtrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;

            return (short)value == (Int16)0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;

            return (short)value == (Int16)0;
        }
    }
}
