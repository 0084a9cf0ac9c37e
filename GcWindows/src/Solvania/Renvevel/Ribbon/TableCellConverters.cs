/*
 * Value converters of the table cell ribbon: whether the selected cells' rows or columns can be
 * deleted, which data format entry is checked (the selection's format index is the entry's
 * parameter), and the cell background colour as the entry of the background combo.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>Rows can be deleted when the selected cells say so; varies (null) cannot.</summary>
    internal class CellDelRowEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>Columns can be deleted when the selected cells say so; varies (null) cannot.</summary>
    internal class CellDelColEnableConverter : CellDelRowEnableConverter { }

    /// <summary>A data format entry is checked when the selected cells' format is the entry's.</summary>
    internal class CellDataFormatCheckedConverter : ParameterMatchConverter { }

    /// <summary>
    /// The cell background colour as the entry of the background combo's view (the parameter),
    /// None when there is no colour; a colour without an entry gets one. An entry gives its colour back.
    /// </summary>
    internal class CellBkColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(parameter is ComboCollectionView view))
                return null;
            return view.ColorEntry(ComboCollectionView.ColorOf(value) ?? Color.FromColorIndex(ColorMethod.None, 257));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as CollectDataItem)?.Value as Color ?? (object)Binding.DoNothing;
        }
    }
}
