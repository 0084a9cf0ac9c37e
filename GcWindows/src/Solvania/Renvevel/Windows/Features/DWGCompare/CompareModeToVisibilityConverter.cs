/*
 * Binding converter that maps a boxed Int16 to 30 when it equals 3 and to 0 otherwise, null
 * included; converting back throws NotSupportedException.
 */
using System;
using System.Windows.Data;

namespace Solvania.Renvevel.Windows.Features.DWGCompare
{
    /// <summary>
    /// 供DWGCompare模块使用的Convertor。
    /// </summary>
    public class CompareModeToVisibilityConverter : IValueConverter
    {
        #region Implementation of IValueConverter
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs exactly a boxed Int16; a boxed int throws
            // InvalidCastException.
            if (value != null)
                return 3 == (Int16)value ? 30 : 0;
            return 0;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion Implementation of IValueConverter
    }
}
