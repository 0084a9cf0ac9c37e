/*
 * Every member, including the constructor, throws Runtime.Exception with status NotImplementedYet;
 * logData takes a waypoint name and a string-to-string attribute map.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Solvania.Renvevel.Internal
{
    public class ADPUtil
    {
        public ADPUtil()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void logData(string waypointName, Dictionary<string, string> attrs)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
