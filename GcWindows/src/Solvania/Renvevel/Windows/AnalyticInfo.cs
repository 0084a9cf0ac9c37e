/*
 * Exposes two static identifier lookups, GetAnalyticsId with no input and GetMacroInsightsId
 * taking a macro user-data string; both bodies raise Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using System;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using System.Runtime.CompilerServices;

namespace Solvania.Renvevel.Windows
{
    public class AnalyticInfo
    {
        public static string GetAnalyticsId()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public static string GetMacroInsightsId(string macroUserData)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
