/*
 * A managed wrapper that its Wrapper attribute ties to the native name IAcSysvarMonitor, released
 * through DisposableWrapper. Every member raises a Runtime.Exception carrying
 * ErrorStatus.NotImplementedYet: the static list check, the removal and sync of monitored
 * variables, and the DeleteUnmanagedObject override.
 */
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    [Wrapper("IAcSysvarMonitor")]
    public class SysvarMonitorWrapper : DisposableWrapper
    {
        public static int isInMonitoredSysvarList(IntPtr sysvar)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void removeMonitoredSysvar(string name)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void syncMonitoredSysvars()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        protected override void DeleteUnmanagedObject()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
