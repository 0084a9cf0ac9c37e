/*
 * Wraps a native pointer as a DisposableWrapper tagged with the wrapper name
 * IAcMonitoredSysvarValue. The two constructors differ only in the second argument they pass to
 * the base, and no state is kept here beyond what the base receives. Every other member, the
 * DeleteUnmanagedObject override included, throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    [Wrapper("IAcMonitoredSysvarValue")]
    public class MonitoredSysvarValueWrapper : DisposableWrapper
    {
        /// <summary>
        /// Passes false as the second base argument, the same slot the other constructor fills from
        /// _auto_delete.
        /// </summary>
        public MonitoredSysvarValueWrapper(IntPtr p)
            : base(p, false)
        {
        }

        /// <summary>
        /// The U1 attribute makes _auto_delete cross interop as one byte rather than a four-byte
        /// Win32 BOOL.
        /// </summary>
        public MonitoredSysvarValueWrapper(IntPtr p, [MarshalAs(UnmanagedType.U1)] bool _auto_delete)
            : base(p, _auto_delete)
        {
        }

        public string toString()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public string toString(int unit, int prec)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The U1 return attribute gives native callers a one-byte boolean; the body throws before
        /// any value exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool fromData(string value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public string type()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isEqualTo(MonitoredSysvarValueWrapper sysvar_value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public MonitoredSysvarValueWrapper clone()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        protected override void DeleteUnmanagedObject()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
