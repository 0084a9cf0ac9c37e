/*
 * The transparency controls of the properties panel: the effective transparency (a
 * TransparencyItem) as the slider's percentage from 0 to 90, as text (the percentage, or the
 * names of by layer and by block), and as the entry of the method drop-down (by layer, by block,
 * by value). The percentages and alpha values are turned into each other by Util's helpers.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>A transparency as the slider's percentage, and a percentage back.</summary>
    internal class TransparencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is TransparencyItem item ? (object)Percent(item) : Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return FromPercent(value, culture) ?? Binding.DoNothing;
        }

        internal static double Percent(TransparencyItem item)
        {
            return Util.GetTransparencyValue(item);
        }

        /// <summary>The transparency of a percentage (a number or its text) or of the name of by layer or by block; null when it is none of them.</summary>
        internal static object FromPercent(object value, CultureInfo culture)
        {
            if (value is IConvertible number && !(value is string))
                return Util.GetTransparencyValue(((int)Math.Round(System.Convert.ToDouble(number, culture))).ToString(CultureInfo.InvariantCulture));
            string text = (value as string)?.Trim();
            if (string.IsNullOrEmpty(text))
                return null;
            if (double.TryParse(text.TrimEnd('%'), NumberStyles.Float, culture, out double percent))
                return Util.GetTransparencyValue(((int)percent).ToString(CultureInfo.InvariantCulture));
            TransparencyItem named = Util.GetTransparencyValue(text);
            return named.Transparency.IsByLayer || named.Transparency.IsByBlock ? (object)named : null;
        }

        internal static string Text(TransparencyItem item)
        {
            switch (Util.GetTransparencyEnum(item))
            {
                case TransparencyMethod.ByLayer:
                    return Utilities.GetReservedString(ReservedStringEnumType.ByLayer, true);
                case TransparencyMethod.ByBlock:
                    return Utilities.GetReservedString(ReservedStringEnumType.ByBlock, true);
                case TransparencyMethod.ErrorValue:
                    return item.ErrorText;
                default:
                    return Percent(item).ToString(CultureInfo.CurrentCulture);
            }
        }
    }

    /// <summary>A transparency as the slider's text, and text back.</summary>
    internal class TextTransparencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is TransparencyItem item ? TransparencyConverter.Text(item) : Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TransparencyConverter.FromPercent(value, culture) ?? Binding.DoNothing;
        }
    }

    /// <summary>
    /// A transparency as the entry of the method drop-down (the parameter: by layer, by block,
    /// by value), and back; choosing by value starts at 0 percent.
    /// </summary>
    internal class DropdownTransparencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is TransparencyItem item) || !(parameter is RibbonListButton list))
                return null;
            int index = Index(Util.GetTransparencyEnum(item));
            return index >= 0 && index < list.Items.Count ? list.Items[index] : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = parameter is RibbonListButton list ? list.Items.IndexOf(value as RibbonItem) : -1;
            switch (index)
            {
                case 0:
                    return new TransparencyItem(new Transparency(TransparencyMethod.ByLayer), string.Empty);
                case 1:
                    return new TransparencyItem(new Transparency(TransparencyMethod.ByBlock), string.Empty);
                case 2:
                    return new TransparencyItem(new Transparency(255), string.Empty);
                default:
                    return Binding.DoNothing;
            }
        }

        private static int Index(TransparencyMethod method)
        {
            return method == TransparencyMethod.ByLayer ? 0 : method == TransparencyMethod.ByBlock ? 1 : method == TransparencyMethod.ByAlpha ? 2 : -1;
        }
    }
}
