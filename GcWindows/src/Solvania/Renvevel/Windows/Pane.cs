/*
 * Sealed status-bar pane wrapper over StatusBarItem. Create is the internal factory that forwards
 * a native pointer and the autoDelete flag to the protected constructor. GetImpObj2 casts the
 * inherited UnmanagedObject handle to a GcPane pointer and has its own name, so the base GetImpObj
 * stays callable alongside it.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
    [Wrapper("AcPane")]
    public sealed class Pane : StatusBarItem
    {
        internal static Pane Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new Pane(unmanagedPointer, autoDelete);
        }

        internal unsafe GcPane* GetImpObj2()
        {
            IntPtr intPtr = UnmanagedObject;
            void* result = intPtr.ToPointer();
            GC.KeepAlive(this);
            return (GcPane*)result;
        }

        protected Pane(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
          : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
