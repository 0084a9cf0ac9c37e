/*
 * Holds one static method, DisplayAwarenessInfoCenterBalloon, whose body is empty. Calling it has
 * no effect.
 */
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class InfoCenterBalloonHelper
    {
        public static void DisplayAwarenessInfoCenterBalloon()
        {
        }
    }
}
