/*
 * Compares layout sizes with a tolerance, so values that differ only by rounding count as equal.
 */
namespace Solvania.Internal.Windows
{
    internal static class DoubleUtil
    {
        /// <summary>
        /// The gap between 1.0 and the next larger double, scaled below into every tolerance.
        /// </summary>
        private const double Epsilon = 2.2204460492503131e-016;

        public static bool AreClose(double value1, double value2)
        {
            // Exact equality returns first, which also makes equal infinities close; for them the
            // tolerance would be infinite and the difference NaN.
            if (value1 == value2)
            {
                return true;
            }
            // The tolerance grows with both magnitudes, and the added 10 keeps it above zero near
            // zero. For 1.0 and 1.0 + 1e-15 it is about 2.7e-15, so they count as close.
            double tolerance = (Math.Abs(value1) + Math.Abs(value2) + 10.0) * Epsilon;
            double delta = value1 - value2;
            return -tolerance < delta && tolerance > delta;
        }

        public static bool GreaterThan(double value1, double value2)
        {
            // Only a difference beyond the tolerance counts as greater.
            return value1 > value2 && !AreClose(value1, value2);
        }

        public static bool LessThan(double value1, double value2)
        {
            return value1 < value2 && !AreClose(value1, value2);
        }

        public static bool LessThanOrClose(double value1, double value2)
        {
            return value1 < value2 || AreClose(value1, value2);
        }

        public static bool IsOne(double value)
        {
            // A fixed tolerance of about 2.2e-15 around 1.0, not scaled by the value.
            return Math.Abs(value - 1.0) < 10.0 * Epsilon;
        }
    }
}
