/*
 * Value converters of the ribbon controls that read plain values: system variables as flags, the
 * in-place text editor's current choices as the checked state of the menu entry that stands for
 * them, angles, percentages and the sun's date and time.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>
    /// True when the value is the entry's parameter (an enumeration value or a number); a checked
    /// entry gives its parameter back.
    /// </summary>
    internal class ParameterMatchConverter : IValueConverter
    {
        internal static bool Same(object value, object parameter)
        {
            if (Equals(value, parameter))
                return true;
            if (value is IConvertible && parameter is IConvertible && !(value is string) && !(parameter is string))
            {
                try
                {
                    return Math.Abs(System.Convert.ToDouble(value, CultureInfo.InvariantCulture) - System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture)) < 1e-9;
                }
                catch (FormatException)
                {
                }
            }
            return false;
        }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Same(value, parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? parameter : Binding.DoNothing;
        }
    }

    internal class GcAlignTypeToBoolConverter : ParameterMatchConverter { }

    internal class GcAttachmentTypeToBoolConverter : ParameterMatchConverter { }

    internal class GcColumnTypeToBoolConverter : ParameterMatchConverter { }

    internal class GcDynamicColumnTypeToBoolConverter : ParameterMatchConverter { }

    internal class GcStaticColumnTypeToBoolConverter : ParameterMatchConverter { }

    internal class GcNumberingTypeToBoolConverter : ParameterMatchConverter { }

    internal class GcLanguageIndexTypeToBoolConverter : ParameterMatchConverter { }

    /// <summary>The line spacing factor against the entry's factor, to a hundredth.</summary>
    internal class GclinespacingToBoolConverter : ParameterMatchConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IConvertible && parameter is IConvertible && !(value is string))
                return Math.Abs(System.Convert.ToDouble(value, culture) - System.Convert.ToDouble(parameter, culture)) < 0.005;
            return false;
        }
    }

    /// <summary>A flag of the text editor (a boolean or a number) as a checked state; null is off.</summary>
    internal class GcIsCheckedBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag ? flag : IsNonZero(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool ? value : Binding.DoNothing;
        }

        internal static bool IsNonZero(object value)
        {
            return value is IConvertible number && !(value is string) && System.Convert.ToDouble(number, CultureInfo.InvariantCulture) != 0;
        }
    }

    /// <summary>Inverts a boolean both ways.</summary>
    internal class ReverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag ? !flag : Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag ? !flag : Binding.DoNothing;
        }
    }

    /// <summary>True when there is a value.</summary>
    internal class NullToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>A short system variable is on when it holds the parameter's value; on gives the parameter back, off gives 0.</summary>
    internal class ShortToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && ParameterMatchConverter.Same(value, parameter ?? 1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is bool flag))
                return Binding.DoNothing;
            return flag ? System.Convert.ToInt16(parameter ?? 1, CultureInfo.InvariantCulture) : (short)0;
        }
    }

    /// <summary>A palette's state variable (1 open, 0 closed) as the checked state of its toggle.</summary>
    internal class PaletteToggleButtonConverter : GcIsCheckedBoolConverter { }

    /// <summary>A one-way check that a system variable holds one value.</summary>
    internal abstract class SystemVariableIsConverter : IValueConverter
    {
        private readonly int _expected;

        protected SystemVariableIsConverter(int expected)
        {
            _expected = expected;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ParameterMatchConverter.Same(value, _expected);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>CCONSTRAINTFORM 1: constraints are annotational.</summary>
    internal class ConstraintFormConverter : SystemVariableIsConverter
    {
        public ConstraintFormConverter() : base(1) { }
    }

    /// <summary>CCONSTRAINTFORM 0: constraints are dynamic.</summary>
    internal class ConstraintFormReConverter : SystemVariableIsConverter
    {
        public ConstraintFormReConverter() : base(0) { }
    }

    /// <summary>PICKSTYLE with its group selection bit (1) set.</summary>
    internal class GroupSelectButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IConvertible number && !(value is string) && (System.Convert.ToInt32(number, culture) & 1) != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>GROUPDISPLAYMODE 2: a group shows its bounding box.</summary>
    internal class GroupBoundBoxButtonConverter : SystemVariableIsConverter
    {
        public GroupBoundBoxButtonConverter() : base(2) { }
    }

    /// <summary>The point cloud refresh can be used while its variable exists.</summary>
    internal class PointCloudUpdateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>Viewports can be locked in a layout only: TILEMODE 0.</summary>
    internal class ControlIsEnableConverter : SystemVariableIsConverter
    {
        public ControlIsEnableConverter() : base(0) { }
    }

    /// <summary>A system variable's slider works while the variable is enabled and positive.</summary>
    internal class PositiveSystemVariableToIsEnableConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values.Length == 2 && values[0] is true && values[1] is IConvertible number && !(values[1] is string)
                && System.Convert.ToDouble(number, culture) > 0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>A fraction (0 to 1) as a percentage text, and such a text back.</summary>
    internal class DoubleToPercentageStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            return Math.Round(System.Convert.ToDouble(number, culture) * 100).ToString(culture) + "%";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = (value as string)?.Trim().TrimEnd('%');
            return double.TryParse(text, NumberStyles.Float, culture, out double percent) ? percent / 100 : Binding.DoNothing;
        }
    }

    /// <summary>A number for a spinner; values that are no number (such as varies) leave it as it is.</summary>
    internal class SpinerValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IConvertible number && !(value is string))
                return System.Convert.ToDouble(number, culture);
            return value is string text && double.TryParse(text, NumberStyles.Float, culture, out double parsed) ? parsed : Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>Radians to degrees, and back.</summary>
    internal class RadianToAngleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            return System.Convert.ToDouble(number, culture) * 180.0 / Math.PI;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            return System.Convert.ToDouble(number, culture) * Math.PI / 180.0;
        }
    }

    /// <summary>
    /// A system variable's value as the entry of the list button (the parameter) that stands for
    /// it, by the entries' SystemVariableValue; choosing an entry gives its value back.
    /// </summary>
    internal class ListButtonItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is RibbonListButton listButton)
            {
                foreach (RibbonItem item in listButton.Items)
                {
                    object itemValue = (item as RibbonCommandButton)?.SystemVariableValue;
                    if (itemValue != null && value != null && (ParameterMatchConverter.Same(value, itemValue) || itemValue.ToString() == value.ToString()))
                        return item;
                }
            }
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as RibbonCommandButton)?.SystemVariableValue ?? Binding.DoNothing;
        }
    }

    /// <summary>
    /// The sun's date, a day of the year, as a number for the slider or as month/day text; text is
    /// read back into a day of the year.
    /// </summary>
    internal class LightsDateConverter : IValueConverter
    {
        private static readonly DateTime FirstDay = new DateTime(2001, 1, 1);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            double day = System.Convert.ToDouble(number, culture);
            if (targetType == typeof(string))
                return FirstDay.AddDays(Math.Max(0, day - 1)).ToString("M/d", culture);
            return day;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string text)
                return DateTime.TryParseExact(text, "M/d", culture, DateTimeStyles.None, out DateTime date) ? (object)(double)new DateTime(2001, date.Month, date.Day).DayOfYear : Binding.DoNothing;
            return value;
        }
    }

    /// <summary>The sun's time, minutes after midnight, as a number for the slider or as hours:minutes text.</summary>
    internal class LightsTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return Binding.DoNothing;
            double minutes = System.Convert.ToDouble(number, culture);
            if (targetType == typeof(string))
                return TimeSpan.FromMinutes(Math.Max(0, Math.Min(minutes, 24 * 60 - 1))).ToString(@"hh\:mm", culture);
            return minutes;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string text)
                return TimeSpan.TryParseExact(text, @"h\:mm", culture, out TimeSpan time) ? (object)time.TotalMinutes : Binding.DoNothing;
            return value;
        }
    }
}
