/*
 * Turns an integer index into a key tip label. The first nine indices give "1" to "9", and each
 * later block of nine gets a letter prefix from A to Z. Indices wrap after 243. The conversion is
 * one-way.
 */
namespace Solvania.Private.Windows.AppMenu
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// APMDocumentItemIndexConverter
    /// </summary>
    internal class APMDocumentItemIndexConverter : IValueConverter
    {
        private static string _keyTipCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // 243 is 27 blocks of nine: block 0 has no letter and blocks 1 to 26 use A to Z. For
            // example, 10 gives block 1 and item 2, so "A2", and 243 wraps back to "1".
            int letterNumber = (int)value % 243;
            int cycleNumber = letterNumber / 9;
            int itemNumber = letterNumber % 9 + 1;
            string keyTipString = string.Empty;
            if (cycleNumber == 0)
            {
                keyTipString = itemNumber.ToString(culture);
            }
            else
            {
                keyTipString = _keyTipCharacters[cycleNumber - 1].ToString(culture) + itemNumber.ToString(culture);
            }
            return keyTipString;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
