/*
 * Value converters of the hatch ribbon that work on plain values: flags, the hatch type (HATCHTYPE
 * 0 pattern, 1 gradient; the combo adds solid and user defined, told apart by the pattern name),
 * the island detection style (0 normal, 1 outer, 2 ignore, 3 none), the boundary set and retained
 * boundary choices, angles (radians in the drawing, degrees on the ribbon), scales and spacings
 * shown with LUPREC decimals, the gradient tint, and the ISO pen widths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>Inverts a flag both ways; any other value passes unchanged.</summary>
    internal class HatchInvertBoolOrValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag ? !flag : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag ? !flag : value;
        }
    }

    /// <summary>True when any of the values is true.</summary>
    internal class HatchORMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return Array.Exists(values, value => value is true);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>True when all the values are true.</summary>
    internal class HatchAndMultiValueConverter : BooleanAndConverter { }

    /// <summary>The four entries of the hatch type combo, by the combo's hatch type (0 solid, 1 gradient, 2 pattern, 3 user defined).</summary>
    internal class HatchTypeToItemConverter : IValueConverter
    {
        internal const short Solid = 0;
        internal const short Gradient = 1;
        internal const short Pattern = 2;
        internal const short UserDefined = 3;

        public static readonly RibbonItem[] HatchTypeItems =
        {
            new RibbonButton { Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TypeSolidItem_Title"] ?? "Solid", ShowText = true },
            new RibbonButton { Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TypeGradientItem_Title"] ?? "Gradient", ShowText = true },
            new RibbonButton { Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TypePatternItem_Title"] ?? "Pattern", ShowText = true },
            new RibbonButton { Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TypeUserDefinedItem_Title"] ?? "User defined", ShowText = true },
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            short? type = HatchEditContext.ToShort(value);
            return type >= 0 && type < HatchTypeItems.Length ? HatchTypeItems[type.Value] : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = Array.IndexOf(HatchTypeItems, value as RibbonItem);
            return index < 0 ? Binding.DoNothing : (object)(short)index;
        }
    }

    /// <summary>
    /// HATCHTYPE and the pattern name as the combo's hatch type, and back: solid is the pattern
    /// SOLID, user defined the pattern _USER; choosing pattern takes the last other pattern, or the
    /// host's first predefined one.
    /// </summary>
    internal class HatchMValueToHatchTypeConverter : IMultiValueConverter
    {
        private string _lastPattern;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2)
                return DependencyProperty.UnsetValue;
            short? type = HatchEditContext.ToShort(values[0]);
            string name = values[1] as string;
            if (type == HatchEditContext.GradientType)
                return HatchTypeToItemConverter.Gradient;
            if (type != HatchEditContext.PatternType || string.IsNullOrEmpty(name))
                return null;
            if (HatchEditContext.IsSolid(name))
                return HatchTypeToItemConverter.Solid;
            if (HatchEditContext.IsUserDefined(name))
                return HatchTypeToItemConverter.UserDefined;
            _lastPattern = HatchEditContext.BareName(name);
            return HatchTypeToItemConverter.Pattern;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            switch (HatchEditContext.ToShort(value))
            {
                case HatchTypeToItemConverter.Solid:
                    return new object[] { HatchEditContext.PatternType, "SOLID" };
                case HatchTypeToItemConverter.Gradient:
                    return new object[] { HatchEditContext.GradientType, Binding.DoNothing };
                case HatchTypeToItemConverter.Pattern:
                    return new object[] { HatchEditContext.PatternType, _lastPattern ?? FirstPattern() ?? Binding.DoNothing };
                case HatchTypeToItemConverter.UserDefined:
                    return new object[] { HatchEditContext.PatternType, "_USER" };
                default:
                    return new[] { Binding.DoNothing, Binding.DoNothing };
            }
        }

        private static string FirstPattern()
        {
            foreach (string name in HatchPatterns.Instance.PredefinedPatterns)
            {
                if (!HatchEditContext.IsSolid(name) && !HatchEditContext.IsUserDefined(name))
                    return name;
            }
            return null;
        }
    }

    /// <summary>The pattern name of HPNAME or of the selection without its island style (",_O", ",_I").</summary>
    internal class PatternNameAndHatchTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string name ? HatchEditContext.BareName(name) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>Relative to paper space can be set for a pattern (not solid, not user defined) in a layout.</summary>
    internal class MultiValueToEnablePaperSpaceConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 3 || !(values[1] is string name))
                return false;
            return HatchEditContext.ToShort(values[0]) == HatchEditContext.PatternType && !HatchEditContext.IsSolid(name)
                && !HatchEditContext.IsUserDefined(name) && HatchEditContext.ToShort(values[2]) == 0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>A pattern control works unless the selected hatch has a pattern the host does not know.</summary>
    internal class HatchUnknownPatternControlEnableConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.Length == 2 && !(values[0] is true) && values[1] is true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>A flag of the selection (a boolean or a number) as the checked state of its toggle; null (varies) stays null.</summary>
    internal class HatchGradientOneColorModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || value is bool ? value : (object)GcIsCheckedBoolConverter.IsNonZero(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool ? value : Binding.DoNothing;
        }
    }

    /// <summary>The selection's associative flag as the associative toggle's state.</summary>
    internal class HatchAssociativeEnableStateConverter : HatchGradientOneColorModeConverter { }

    /// <summary>
    /// Associativity can be chosen while a hatch is created; on existing hatches it can only be
    /// taken away, so the toggle works while they are associative.
    /// </summary>
    internal class HatchAssociativeEnableConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.Length == 3 && (HatchEditContext.ToShort(values[0]) == 1 || values[2] is true);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>Annotative can be chosen while a hatch is created, and on hatches whose associativity is known.</summary>
    internal class HatchAnnotativeEnableStateConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.Length == 2 && (HatchEditContext.ToShort(values[0]) == 1 || values[1] is bool);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>A hatch can be split into separate hatches when it has more than one loop.</summary>
    internal class HatchSplitEnableStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IConvertible number && !(value is string) && System.Convert.ToInt32(number, culture) > 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>The selection's island style (an enumeration; 4 when it varies) as a short, and back.</summary>
    internal class HatchIslandStyleToShortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return HatchEditContext.ToShort(value) ?? value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            short? style = HatchEditContext.ToShort(value);
            if (style == null || style > 2)
                return Binding.DoNothing;
            return targetType != null && targetType.IsEnum ? Enum.ToObject(targetType, style.Value) : style.Value;
        }
    }

    /// <summary>HPISLANDDETECTIONMODE (0 off) and HPISLANDDETECTION as the island style, 3 being no detection.</summary>
    internal class HatchIslandDetectionTypeConverter : IMultiValueConverter
    {
        private const short NoDetection = 3;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2)
                return DependencyProperty.UnsetValue;
            if (HatchEditContext.ToShort(values[0]) == 0)
                return NoDetection;
            return HatchEditContext.ToShort(values[1]) ?? DependencyProperty.UnsetValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            short? style = HatchEditContext.ToShort(value);
            if (style == null)
                return new[] { Binding.DoNothing, Binding.DoNothing };
            if (style == NoDetection)
                return new[] { (object)(short)0, Binding.DoNothing };
            return new object[] { (short)1, style.Value };
        }
    }

    /// <summary>
    /// HATCHBOUNDSET, HPBOUNDSET and whether a boundary set was defined, as the entry of the
    /// boundary set combo: 0 current viewport, 1 current drawing, 2 the existing set.
    /// </summary>
    internal class BoundSetCurrentConverter : IMultiValueConverter
    {
        private const short ExistingSet = 2;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 3)
                return DependencyProperty.UnsetValue;
            if (values[2] is true || HatchEditContext.ToShort(values[2]) == 1)
                return ExistingSet;
            return HatchEditContext.ToShort(values[1]) ?? HatchEditContext.ToShort(values[0]) ?? DependencyProperty.UnsetValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            short? set = HatchEditContext.ToShort(value);
            if (set == null || set == ExistingSet)
                return new[] { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
            return new object[] { set.Value, set.Value, Binding.DoNothing };
        }
    }

    /// <summary>The boundary set (0, 1, 2) as the entry of the combo (the parameter) at that place.</summary>
    internal class HatchDefineBoundarySetComboCurrentItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            short? index = HatchEditContext.ToShort(value);
            return parameter is RibbonList list && index >= 0 && index < list.Items.Count ? list.Items[index.Value] : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = parameter is RibbonList list ? list.Items.IndexOf(value) : -1;
            return index < 0 ? Binding.DoNothing : (object)(short)index;
        }
    }

    /// <summary>
    /// HPBOUNDRETAIN and HPBOUND (0 region, 1 polyline) as the entry of the retain boundaries
    /// combo (the parameter's entries: do not retain, polyline, region), and back.
    /// </summary>
    internal class HatchRetainBoundariesItemValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2 || !(parameter is ComboCollectionView view) || view.Items.Count < 3)
                return DependencyProperty.UnsetValue;
            if (HatchEditContext.ToShort(values[0]) != 1)
                return view.Items[0];
            return HatchEditContext.ToShort(values[1]) == 0 ? view.Items[2] : view.Items[1];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            switch (parameter is ComboCollectionView view ? view.Items.IndexOf(value) : -1)
            {
                case 0:
                    return new[] { (object)(short)0, Binding.DoNothing };
                case 1:
                    return new object[] { (short)1, (short)1 };
                case 2:
                    return new object[] { (short)1, (short)0 };
                default:
                    return new[] { Binding.DoNothing, Binding.DoNothing };
            }
        }
    }

    /// <summary>An angle in radians as it is kept (the system variable), passed both ways.</summary>
    internal class HatchAngleToSysvarConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            double angle = System.Convert.ToDouble(number, culture) % (2 * Math.PI);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }

    /// <summary>
    /// An angle in degrees, measured from ANGBASE (radians) in the direction of ANGDIR (0
    /// counter-clockwise, 1 clockwise), and back to degrees from the X axis.
    /// </summary>
    internal class HatchMultiValueToBaseDirAngleConverter : IMultiValueConverter
    {
        private double _base;
        private bool _clockwise;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 3 || !(values[0] is IConvertible number) || values[0] is string)
                return DependencyProperty.UnsetValue;
            _base = values[1] is IConvertible angBase && !(values[1] is string) ? System.Convert.ToDouble(angBase, culture) * 180.0 / Math.PI : 0.0;
            _clockwise = HatchEditContext.ToShort(values[2]) == 1;
            double angle = System.Convert.ToDouble(number, culture);
            return Degrees(_clockwise ? _base - angle : angle - _base);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return new[] { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
            double angle = System.Convert.ToDouble(number, culture);
            return new object[] { Degrees(_clockwise ? _base - angle : angle + _base), Binding.DoNothing, Binding.DoNothing };
        }

        internal static double Degrees(double angle)
        {
            angle %= 360.0;
            return angle < 0 ? angle + 360.0 : angle;
        }
    }

    /// <summary>An angle in degrees as the value of a slider from 0 to 359, and back.</summary>
    internal class HatchPatternAngleToSliderValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            return Math.Round(HatchMultiValueToBaseDirAngleConverter.Degrees(System.Convert.ToDouble(number, culture))) % 360.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>An angle in radians as text in degrees with AUPREC decimals; text in degrees back to radians.</summary>
    internal class HatchMultiValueToHatchAngleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2 || !(values[0] is IConvertible number) || values[0] is string)
                return DependencyProperty.UnsetValue;
            double degrees = HatchMultiValueToBaseDirAngleConverter.Degrees(System.Convert.ToDouble(number, culture) * 180.0 / Math.PI);
            return HatchDoubleToUnitsString.Format(degrees, values[1], culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            object[] result = { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
            if (double.TryParse((value as string)?.Trim(), NumberStyles.Float, culture, out double degrees))
                result[0] = HatchMultiValueToBaseDirAngleConverter.Degrees(degrees) * Math.PI / 180.0;
            return result;
        }
    }

    /// <summary>
    /// A length (the first value) as text with LUPREC (the second value) decimals; text is read
    /// back and held between the minimum and the maximum.
    /// </summary>
    internal class HatchDoubleToUnitsString : IMultiValueConverter
    {
        private readonly double _maximum;
        private readonly double _minimum;

        public HatchDoubleToUnitsString(double maximum, double minimum)
        {
            _maximum = maximum;
            _minimum = minimum;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2 || !(values[0] is IConvertible number) || values[0] is string)
                return DependencyProperty.UnsetValue;
            return Format(System.Convert.ToDouble(number, culture), values[1], culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            object[] result = new object[targetTypes.Length];
            for (int i = 0; i < result.Length; i++)
                result[i] = Binding.DoNothing;
            if (result.Length > 0 && double.TryParse((value as string)?.Trim(), NumberStyles.Float, culture, out double number))
                result[0] = Math.Max(_minimum, Math.Min(_maximum, number));
            return result;
        }

        internal static string Format(double number, object precision, CultureInfo culture)
        {
            int decimals = HatchEditContext.ToShort(precision) ?? 4;
            return Math.Round(number, Math.Max(0, Math.Min(8, decimals))).ToString("F" + Math.Max(0, Math.Min(8, decimals)), culture);
        }
    }

    /// <summary>A pattern scale (the first value) rounded to LUPREC decimals for the spinner, and back.</summary>
    internal class HatchMultiValueToPatternScaleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2 || !(values[0] is IConvertible number) || values[0] is string)
                return DependencyProperty.UnsetValue;
            int decimals = HatchEditContext.ToShort(values[1]) ?? 4;
            return Math.Round(System.Convert.ToDouble(number, culture), Math.Max(0, Math.Min(8, decimals)));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            object[] result = new object[targetTypes.Length];
            for (int i = 0; i < result.Length; i++)
                result[i] = Binding.DoNothing;
            if (result.Length > 0 && value is IConvertible number && !(value is string) && System.Convert.ToDouble(number, culture) > 0)
                result[0] = System.Convert.ToDouble(number, culture);
            return result;
        }
    }

    /// <summary>The spacing of user defined lines (the first value) for the spinner, as the scale is.</summary>
    internal class HatchMultiValueToPatternSpaceConverter : HatchMultiValueToPatternScaleConverter { }

    /// <summary>The step of a scale spinner: a tenth of the largest power of ten not above the value.</summary>
    internal class HatchPatternScaleToSpinnerChangeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string || System.Convert.ToDouble(number, culture) <= 0)
                return 0.1;
            return Math.Pow(10, Math.Floor(Math.Log10(System.Convert.ToDouble(number, culture)))) / 10;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>The gradient tint (GFCLRLUM, 0 to 1) as a slider value from 0 to 100, and back.</summary>
    internal class HatchGradientTintSliderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            return Math.Round(System.Convert.ToDouble(number, culture) * 100);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            return System.Convert.ToDouble(number, culture) / 100;
        }
    }

    /// <summary>
    /// The scale of an ISO pattern is its pen width: the scale as the ISO pen width (in
    /// millimetres) that it is, and back; HatchISOPenWidthItems are the pen widths' menu entries.
    /// </summary>
    internal class HatchScaleToISOPenWidthConverter : IValueConverter
    {
        private static readonly double[] PenWidths = { 0.13, 0.18, 0.25, 0.35, 0.5, 0.7, 1.0, 1.4, 2.0 };

        public static readonly List<RibbonMenuItem> HatchISOPenWidthItems = CreateItems();

        public static readonly IValueConverter ISOPenWidthToMenuItemConverter = new PenWidthToMenuItemConverter();

        private static List<RibbonMenuItem> CreateItems()
        {
            var items = new List<RibbonMenuItem>();
            foreach (double width in PenWidths)
                items.Add(new RibbonMenuItem { Text = width.ToString("0.00", CultureInfo.InvariantCulture) + " mm", Tag = width, ShowText = true });
            return items;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return null;
            double scale = System.Convert.ToDouble(number, culture);
            double found = Array.Find(PenWidths, width => Math.Abs(width - scale) < 1e-6);
            return found > 0 ? (object)found : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double width ? (object)width : Binding.DoNothing;
        }

        private class PenWidthToMenuItemConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is double width ? HatchISOPenWidthItems.Find(item => (double)item.Tag == width) : null;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return (value as RibbonMenuItem)?.Tag ?? Binding.DoNothing;
            }
        }
    }
}
