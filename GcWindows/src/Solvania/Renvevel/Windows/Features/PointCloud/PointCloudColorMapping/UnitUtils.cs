/*
 * Converts between numeric distances and their text form through Runtime.Converter.
 */
using System;

namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
    /// <summary>
    /// Useful distance/unit conversions
    /// </summary>
    public class UnitUtils
    {
        /// <summary>
        /// Formats with the current DistanceUnitFormat and a fixed precision of 2, so the same
        /// number can produce different text after the unit format changes.
        /// </summary>
        public static String DoubleToString(double d)
        {
            return Runtime.Converter.DistanceToString(
            /*Value*/          d,
            /*Unit format*/    Solvania.Renvevel.Runtime.DistanceUnitFormat.Current,
            /*Precision*/      2);
        }
        /// <summary>
        /// Parsing is left entirely to Runtime.Converter.StringToDistance, with no handling of its
        /// own around that call.
        /// </summary>
        public static double StringToDouble(String s)
        {
            return Runtime.Converter.StringToDistance(s);
        }
    }
}
