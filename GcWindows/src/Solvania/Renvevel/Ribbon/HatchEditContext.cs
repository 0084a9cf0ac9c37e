/*
 * What the hatch ribbon is editing, read from HATCHCREATION, HATCHTYPE (0 pattern, 1 gradient),
 * HPNAME and the number of selected objects: whether a hatch is being created, whether one or
 * several hatches are selected, and whether they are all solid, all gradient, all a pattern, all
 * user defined, or of various kinds (a type or name that is not known). The hatch controls show,
 * hide and enable themselves from its flags.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Solvania.Renvevel.Ribbon
{
    internal class HatchEditContext
    {
        internal const short PatternType = 0;
        internal const short GradientType = 1;

        public HatchEditContext(bool isDuringCreation, short? hatchType, string patternName, int selectionCount)
        {
            IsDuringCreation = isDuringCreation;
            IsSingleSelection = selectionCount == 1;
            IsNotMultipleSelection = selectionCount <= 1;
            IsVariousType = hatchType == null || (hatchType == PatternType && string.IsNullOrEmpty(patternName));
            IsSingleType = !IsVariousType;
            IsAllGradient = hatchType == GradientType;
            IsNoGradient = IsSingleType && !IsAllGradient;
            bool isPattern = hatchType == PatternType && IsSingleType;
            IsAllSolid = isPattern && IsSolid(patternName);
            IsAllUserDefined = isPattern && IsUserDefined(patternName);
            IsAllPattern = isPattern && !IsAllSolid && !IsAllUserDefined;
            IsNoUserDefined = IsSingleType && !IsAllUserDefined;
        }

        public bool IsDuringCreation { get; }
        public bool IsSingleSelection { get; }
        public bool IsNotMultipleSelection { get; }
        public bool IsVariousType { get; }
        public bool IsSingleType { get; }
        public bool IsAllGradient { get; }
        public bool IsNoGradient { get; }
        public bool IsAllSolid { get; }
        public bool IsAllPattern { get; }
        public bool IsAllUserDefined { get; }
        public bool IsNoUserDefined { get; }

        /// <summary>The pattern name without the island style that HPNAME may carry (",_O", ",_I").</summary>
        internal static string BareName(string patternName)
        {
            if (patternName == null)
                return null;
            int comma = patternName.IndexOf(',');
            return (comma < 0 ? patternName : patternName.Substring(0, comma)).Trim();
        }

        internal static bool IsSolid(string patternName)
        {
            return string.Equals(BareName(patternName), "SOLID", StringComparison.OrdinalIgnoreCase);
        }

        internal static bool IsUserDefined(string patternName)
        {
            string name = BareName(patternName);
            return string.Equals(name, "_USER", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "USER", StringComparison.OrdinalIgnoreCase);
        }

        internal static short? ToShort(object value)
        {
            if (value is IConvertible number && !(value is string))
                return System.Convert.ToInt16(number, CultureInfo.InvariantCulture);
            return value is string text && short.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out short parsed) ? parsed : (short?)null;
        }
    }

    /// <summary>HATCHCREATION, HATCHTYPE, HPNAME and the selection's count as a HatchEditContext.</summary>
    internal class HatchEditContextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null || values.Length < 4)
                return DependencyProperty.UnsetValue;
            int count = values[3] is IConvertible number && !(values[3] is string) ? System.Convert.ToInt32(number, culture) : 0;
            return new HatchEditContext(HatchEditContext.ToShort(values[0]) == 1, HatchEditContext.ToShort(values[1]), values[2] as string, count);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
