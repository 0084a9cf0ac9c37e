/*
 * Mirrors a 16-byte native exception_ptr as opaque storage; DestroyExceptionPtr passes its address
 * to the native destroy routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct exception_ptr
    {
        private long mData;

        [SpecialName]
        public static unsafe void DestroyExceptionPtr(exception_ptr* ptr)
        {
            NativeMethods.__ExceptionPtrDestroy((void*) ptr);
        }
    }
}
