// Stand-in for the host's distance conversions between numbers and text. The stand-in host formats
// distances as decimals with the invariant culture.
using System.Globalization;

namespace Solvania.Renvevel.Runtime
{
    public enum DistanceUnitFormat
    {
        Current = 0,
    }

    public static class Converter
    {
        public static string DistanceToString(double value, DistanceUnitFormat format, int precision) =>
            value.ToString("F" + precision, CultureInfo.InvariantCulture);

        public static double StringToDistance(string value) => double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
    }
}
