/*
 * Declares a small COM contract that answers connection questions with booleans: the current
 * connection, whether the connected status changed, an active detection call, and whether the
 * manager is active. Each method is runtime-implemented through COM interop. The interface is
 * imported as dual, so the declared method order also fixes the vtable slots and must not change.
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
    public interface INetworkConnectionManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PrivateUseOnly]
        [DispId(1)]
        bool IsConnectedToInternet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [PrivateUseOnly]
        bool HasConnectedStatusChanged();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [PrivateUseOnly]
        bool DetectConnectedToInternet();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PrivateUseOnly]
        [DispId(4)]
        bool IsActive();
    }
}
