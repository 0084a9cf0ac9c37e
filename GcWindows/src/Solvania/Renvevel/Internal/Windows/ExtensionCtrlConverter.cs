/*
 * Converts between a short flag and a bool for a two-way binding: nonzero reads as true, and
 * writing back gives 1 for true and 0 for false or null.
 */
using System;using System.Drawing;
using System.Globalization;
using System.Windows.Data;

namespace Solvania.Renvevel.Internal.Windows
{
    class ExtensionCtrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;

            // The value must be a boxed short; unboxing any other type throws
            // InvalidCastException.
            return (short)value != (Int16)0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Int16 val = 0;
            if (value == null)
                return val;

            if ((bool)value == true)
            {
                val = 1;
            }
            // With ExtensionItemId.KCmdLine as the parameter, writing back also shows or hides the
            // command bar through RibbonInterface to match the new value.
            if ((Solvania.Internal.Windows.ExtensionItemId.KCmdLine == (Solvania.Internal.Windows.ExtensionItemId)parameter))
            {
                if( val != 0)
                {
                    Solvania.Renvevel.Windows.Data.RibbonInterface.Instance.ShowCmdBar(true);
                }
                else
                {
                    Solvania.Renvevel.Windows.Data.RibbonInterface.Instance.ShowCmdBar(false);
                }
            }

            return val;
        }
    }
}
