/*
 * Value converters of the text editor's ribbon controls: the text heights the editor offers and
 * the current height as text, the host's fonts by name, the current text style and layer as the
 * entry of that name in their combo's view, and the column type as the image of the columns menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>The editor's text heights as the texts of the height combo.</summary>
    internal class TextHeightComboItemsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var heights = new List<string>();
            if (value is IEnumerable sizes && !(value is string))
            {
                foreach (object size in sizes)
                    heights.Add(TextHeightComboNameConverter.Text(size, culture));
            }
            return heights;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>The text height as its text, and a text that is a positive number back.</summary>
    internal class TextHeightComboNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : Text(value, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value?.ToString().Trim();
            return double.TryParse(text, NumberStyles.Float, culture, out double height) && height > 0 ? (object)height : Binding.DoNothing;
        }

        internal static string Text(object size, CultureInfo culture)
        {
            return size is IConvertible number && !(size is string) ? Math.Round(System.Convert.ToDouble(number, culture), 4).ToString(culture) : size?.ToString();
        }
    }

    /// <summary>The host's fonts as the names the font combo lists.</summary>
    internal class FontInfoToComboItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var names = new List<string>();
            if (value is IEnumerable<UIFontInfo> fonts)
            {
                foreach (UIFontInfo font in fonts)
                    names.Add(font.Name);
            }
            return names;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>The editor's current font (a name or a font) as its name in the font combo, and back.</summary>
    internal class TextFonttComboNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as UIFontInfo)?.Name ?? value as string;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string name && name.Length > 0 ? (object)name : Binding.DoNothing;
        }
    }

    /// <summary>The editor's text style as the entry of that name in the style combo's view (the parameter), and back.</summary>
    internal class GcTextStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return HatchLayerSelectionConverter.NamedEntry(parameter as ComboCollectionView, value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as CollectDataItem)?.Name ?? Binding.DoNothing;
        }
    }

    /// <summary>The editor's layer as the entry of that name in the layer combo's view (the parameter), and back.</summary>
    internal class GcTextLayerConverter : GcTextStyleConverter { }

    /// <summary>The column type (no columns, dynamic, static) as the columns menu's image of the parameter's size (16 or 32).</summary>
    internal class GcColumnTypeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string kind;
            switch (value is IPEColumnType type ? type : IPEColumnType.NoColumns)
            {
                case IPEColumnType.DynamicColumns:
                    kind = "DYNAMIC";
                    break;
                case IPEColumnType.StaticColumns:
                    kind = "STATIC";
                    break;
                default:
                    kind = "NONE";
                    break;
            }
            string size = HatchEditContext.ToShort(parameter) == 32 ? "32" : "16";
            return ObservableThemedImageSource.Instance.Images["RCDATA_" + size + "_IPE_COLUMNS_" + kind];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
