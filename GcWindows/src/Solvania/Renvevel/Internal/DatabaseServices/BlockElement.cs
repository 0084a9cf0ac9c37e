/*
 * Managed wrapper for a native block element, layered on EvalConnectable. GetImpObj reinterprets
 * the UnmanagedObject handle held by the base class as a GcDbBlockElement pointer. The constructor
 * forwards the native pointer and the autoDelete flag unchanged to the base.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
    [Wrapper("AcDbBlockElement")]
    public class BlockElement : EvalConnectable
    {
        internal unsafe GcDbBlockElement* GetImpObj()
        {
            IntPtr intPtr = UnmanagedObject;
            void* result = intPtr.ToPointer();
            // Keeps this wrapper reachable until the handle has been read, so it cannot be
            // collected, and any finalizer cannot run, partway through the call.
            GC.KeepAlive(this);
            return (GcDbBlockElement*)result;
        }

        protected internal BlockElement(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        public string Name
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
