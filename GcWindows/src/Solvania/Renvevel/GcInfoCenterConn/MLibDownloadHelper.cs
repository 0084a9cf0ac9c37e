/*
 * Static entry points for registering a timer callback, starting and ending a download service,
 * and handling a download error event. Each one throws a Runtime.Exception with NotImplementedYet,
 * so callers get that exception whatever arguments they pass.
 */
using System;
using System.Windows;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class MLibDownloadHelper
    {
        public static void RegisterTimerCallback()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void DownloadServiceStartUp()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void DownloadServicEndUp()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Its object and EventArgs signature fits EventHandler, so it can be attached to an event.
        /// Raising that event would then throw.
        /// </summary>
        public static void MLibDownloadErrorCallback(object sender, EventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
