/*
 * Declares a one-method COM contract that passes input data to the COM object as a VARIANT and
 * gets back a 16-bit result from HasExtension.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [ComImport]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface ICommCntrProductExtension
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PrivateUseOnly]
        [DispId(1)]
        short HasExtension([In][MarshalAs(UnmanagedType.Struct)] object vArrInputData);
    }
}
