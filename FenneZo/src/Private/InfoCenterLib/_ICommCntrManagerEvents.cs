/*
 * Declares the outgoing event interface of the communication center manager and the managed event
 * surface the runtime builds over it. The COM object calls the three dispatch members, and the
 * provider named in ComEventInterface turns those calls into the NewDataState, OnState and
 * OnDemandState events. Managed handlers then subscribe with ordinary += syntax, each through its
 * matching delegate.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    /// <summary>
    /// InterfaceType 2 makes this a dispatch-only interface. The COM side reaches these methods
    /// only by DispId, so their numbers must stay fixed while their order does not matter.
    /// </summary>
    [ComImport]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [PrivateUseOnly]
    public interface _ICommCntrManagerEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        [PrivateUseOnly]
        void NewDataState([In] int typeOfNewData);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [PrivateUseOnly]
        void OnState();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [PrivateUseOnly]
        void OnDemandState();
    }

    /// <summary>
    /// ComVisible false keeps this managed-only surface out of COM. Adding or removing a handler
    /// goes through the event provider type named in ComEventInterface.
    /// </summary>
    [TypeLibType(16)]
    [ComEventInterface(typeof(_ICommCntrManagerEvents), typeof(_ICommCntrManagerEvents_EventProvider))]
    [ComVisible(false)]
    [PrivateUseOnly]
    public interface _ICommCntrManagerEvents_Event
    {
        [PrivateUseOnly]
        event _ICommCntrManagerEvents_NewDataStateEventHandler NewDataState;
        
        [PrivateUseOnly]
        event _ICommCntrManagerEvents_OnDemandStateEventHandler OnDemandState;
        
        [PrivateUseOnly]
        event _ICommCntrManagerEvents_OnStateEventHandler OnState;
    }

    [PrivateUseOnly]
    public delegate void _ICommCntrManagerEvents_NewDataStateEventHandler([In] int typeOfNewData);

    [PrivateUseOnly]
    public delegate void _ICommCntrManagerEvents_OnDemandStateEventHandler();

    [PrivateUseOnly]
    public delegate void _ICommCntrManagerEvents_OnStateEventHandler();
}
