/*
 * Declares the COM contract through which managed code reads and changes the information center's
 * values and drives its background data polling. Every accessor and method is supplied by the
 * runtime's COM interop layer, not by managed code, so each call goes to the COM object this
 * interface was obtained from. Most values are plain properties, and some are read-only here.
 * Polling is started, stopped or forced by method calls, and channel data comes back as a variant
 * that the caller must unpack. Each member keeps a fixed dispatch identifier so that late-bound
 * callers can reach it by number.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    /// <summary>
    /// TypeLibType 4288 combines the dual, nonextensible and dispatchable type library flags. The
    /// interface is imported as dual, so the order of the declared members, with each property
    /// accessor counted, fixes the vtable slots. Reordering, inserting or removing members would
    /// make early-bound calls land on the wrong COM method.
    /// </summary>
    [ComImport]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface ICommCntrManager
    {
        /// <summary>
        /// The getter returns a raw IDispatch pointer wrapped as object, so the members behind it
        /// can be reached only late-bound, for example through dynamic or reflection.
        /// </summary>
        [DispId(2)]
        [PrivateUseOnly]
        object ProductProfileInterface {
            // InternalCall marks the accessor as provided by the runtime's COM interop. The
            // declaration must have no managed body, and that holds for every member of this
            // interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        [DispId(3)]
        [PrivateUseOnly]
        int PollingFrequency {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            // The In flag on the setter value means it is only sent to the COM side and is never
            // copied back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            set;
        }
        
        [DispId(4)]
        [PrivateUseOnly]
        int ProcessId {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so this interface gives no way to change the value. The raw
        /// unsigned 64-bit number comes back unconverted.
        /// </summary>
        [DispId(5)]
        [PrivateUseOnly]
        ulong LastUpdateTime {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }
        
        /// <summary>
        /// The returned BSTR is converted to a managed string by the marshaler, which also releases
        /// the COM allocation.
        /// </summary>
        [DispId(6)]
        [PrivateUseOnly]
        string LastUpdateLocalTimeString {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(7)]
        [PrivateUseOnly]
        string CountryCode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The value is sent as a BSTR that the marshaler allocates for the call, so callers
            // pass an ordinary managed string.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(8)]
        [PrivateUseOnly]
        bool PreviewMode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }
        
        [DispId(9)]
        [PrivateUseOnly]
        string DataPollingURL {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [PrivateUseOnly]
        void SaveCADMgrSetting();
        
        [DispId(11)]
        [PrivateUseOnly]
        bool EnableCommunicationCenter {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The value is a 16-bit short, so assigning an int from C# needs an explicit cast. A value
        /// outside the range -32768 to 32767 wraps when it is cast unchecked.
        /// </summary>
        [DispId(12)]
        [PrivateUseOnly]
        short MaintenancePatchNotificationOption {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In]
            set;
        }
        
        [DispId(13)]
        [PrivateUseOnly]
        bool EnableNonPatchNotifications {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In]
            set;
        }
        
        [DispId(14)]
        [PrivateUseOnly]
        string LocalPatchListLocation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The return value is a COM VARIANT marshaled to object, so its runtime type is set by the
        /// COM side and must be checked before casting. Both flags are passed in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [PrivateUseOnly]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetChannelsAndContents([In] bool bWithContents, [In] bool bSignedUpChannelsOnly);
        
        /// <summary>
        /// The delay is given in whole minutes as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [PrivateUseOnly]
        void StartDataPollingThread([In] int delayMinutes);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [PrivateUseOnly]
        void StopDataPollingThread();
        
        [DispId(18)]
        [PrivateUseOnly]
        string UserDataFilePath {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(19)]
        [PrivateUseOnly]
        short WizardCompletedStep {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            [param: In]
            set;
        }
        
        [DispId(20)]
        [PrivateUseOnly]
        int DataState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// Both arguments cross as VARIANTs, so a managed array passed here is turned into a COM
        /// safe array by the interop marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [PrivateUseOnly]
        void SignupChannels([In][MarshalAs(UnmanagedType.Struct)] object ChannelIds, [MarshalAs(UnmanagedType.Struct)] object SignupStatuses);
        
        [DispId(22)]
        [PrivateUseOnly]
        string ProductPath {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(22)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [PrivateUseOnly]
        void PollDataNow();
        
        [DispId(24)]
        [PrivateUseOnly]
        bool EnableBubbleNotification {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// ProductCode crosses as a BSTR. The int result is handed back as is, with no mapping to a
        /// managed type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [PrivateUseOnly]
        int MsiCanInstall([In] int Type, [In][MarshalAs(UnmanagedType.BStr)] string ProductCode);
    }
}
