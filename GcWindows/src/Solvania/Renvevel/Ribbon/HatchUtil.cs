/*
 * Helpers of the hatch ribbon controls: a colour as the named value the colour combo boxes list.
 */
using Solvania.Renvevel.Windows.Data;
using Color = Solvania.Renvevel.Colors.Color;

namespace Solvania.Renvevel.Ribbon
{
    internal static class HatchUtil
    {
        /// <summary>The colour under its name (or index, or value text); null for no colour.</summary>
        public static INamedValue ColorToNamedValueType(Color color)
        {
            return color == null ? null : new ColorToNamedValueConverter().Convert(color, typeof(INamedValue), null, null) as INamedValue;
        }
    }
}
