/*
 * Declares COM interop interfaces through which managed code reaches an existing component's
 * channel collections, content items, content collections, controller and maintenance-patch
 * objects. Each interface is tied to its native counterpart by its Guid. Every member carries a
 * DispId, so calls can be routed by dispatch identifier as well as by table slot. Strings cross
 * the boundary as BSTRs. Parameters marked IDispatch are passed as dispatch pointers, and members
 * marked Struct exchange VARIANTs. The controller hands out manager objects keyed by a process id,
 * with matching destroy calls that take the same id.
 */
using System.Runtime.InteropServices;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib;

/// <summary>
/// ComImport interfaces map members to native table slots in declaration order. Inserting, removing
/// or reordering members here would send early-bound calls to the wrong native method, and the same
/// holds for every interface below.
/// </summary>
[ComImport]
[Guid("90EEC07C-7BC2-4861-9CC4-A9952B613102")]
[TypeLibType(4288)]
[PrivateUseOnly]
public interface ICommCntrChannelCollection
{
    [DispId(1)]
    [PrivateUseOnly]
    void Add([In][MarshalAs(UnmanagedType.IDispatch)] object pDispChannel);

    [DispId(2)]
    [PrivateUseOnly]
    uint Count { [DispId(2)] get; }

    /// <summary>
    /// The indexer takes an unsigned index and returns the element as a VARIANT-marshalled object,
    /// so callers must cast the result to the interface they expect.
    /// </summary>
    [DispId(3)]
    [PrivateUseOnly]
    object this[uint index] { [DispId(3)] [return: MarshalAs(UnmanagedType.Struct)] get; }

    [DispId(5)]
    [PrivateUseOnly]
    int Compare([In][MarshalAs(UnmanagedType.IDispatch)] object pExistingDispChannelCollection);

    [DispId(6)]
    [PrivateUseOnly]
    int HasPatchAvailable();

    [DispId(7)]
    [PrivateUseOnly]
    [return: MarshalAs(UnmanagedType.Struct)]
    object HasExtensionAvailable();

    /// <summary>
    /// Nothing is returned directly. Presence, sign-up state and the message id data all arrive
    /// through out parameters, the last one as a VARIANT-marshalled object.
    /// </summary>
    [DispId(8)]
    [PrivateUseOnly]
    void HasChannel(
        [In][MarshalAs(UnmanagedType.BStr)] string ChannelID,
        [In] bool bGetMessageIds,
        out bool bHasChannel,
        out bool bSignedUp,
        [MarshalAs(UnmanagedType.Struct)] out object pVarArrMessageIds);

    [DispId(9)]
    [PrivateUseOnly]
    void Update([In][MarshalAs(UnmanagedType.IDispatch)] object pExistingDispChannelCollection);

    [DispId(10)]
    [PrivateUseOnly]
    void PutAttribute(
        [In][MarshalAs(UnmanagedType.BStr)] string attrName,
        [In][MarshalAs(UnmanagedType.BStr)] string attrValue);

    [DispId(11)]
    [PrivateUseOnly]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetAttributeByName([In][MarshalAs(UnmanagedType.BStr)] string attrName);

    [DispId(12)]
    [PrivateUseOnly]
    void BeginAttributesIter();

    /// <summary>
    /// Each call yields a single name and value pair through two out BSTR parameters rather than
    /// through a return value.
    /// </summary>
    [DispId(13)]
    [PrivateUseOnly]
    void GetNextAttribute(
        [MarshalAs(UnmanagedType.BStr)] out string attrName,
        [MarshalAs(UnmanagedType.BStr)] out string attrValue);

    [DispId(14)]
    [PrivateUseOnly]
    void RemoveAttribute([In][MarshalAs(UnmanagedType.BStr)] string attrName);

    [DispId(15)]
    [PrivateUseOnly]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetExtensionProductGUIDs([In] bool bUninstalledExtensionsOnly);
}


[ComImport]
[Guid("DB7A269F-0213-4BD9-8FE1-2B14CA485674")]
[TypeLibType(4288)]
[PrivateUseOnly]
public interface ICommCntrContent
{
    [DispId(1)]
    [PrivateUseOnly]
    string ContentID { [DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(2)]
    [PrivateUseOnly]
    string Name { [DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(3)]
    [PrivateUseOnly]
    string Description { [DispId(3)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(4)]
    [PrivateUseOnly]
    string swClassProgId { [DispId(4)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(5)]
    [PrivateUseOnly]
    string swClassGUID { [DispId(5)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// The value is read and written as a VARIANT-marshalled object, so any array placed here
    /// travels inside a VARIANT rather than as a typed managed array.
    /// </summary>
    [DispId(6)]
    [PrivateUseOnly]
    object vArrParameters { [DispId(6)][return: MarshalAs(UnmanagedType.Struct)] get; [DispId(6)][param: In][param: MarshalAs(UnmanagedType.Struct)] set; }
    [DispId(7)]
    [PrivateUseOnly]
    string TargetURL { [DispId(7)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// The value is marshalled as a raw unsigned 64-bit integer with no conversion to a managed
    /// date type; callers must interpret the number themselves.
    /// </summary>
    [DispId(8)]
    [PrivateUseOnly]
    ulong LaunchDate { [DispId(8)] get; [DispId(8)][param: In] set; }
    [DispId(9)]
    [PrivateUseOnly]
    bool ValidURL { [DispId(9)] get; [DispId(9)][param: In] set; }
    [DispId(10)]
    [PrivateUseOnly]
    short StatusCode { [DispId(10)] get; [DispId(10)][param: In] set; }
    [DispId(11)]
    [PrivateUseOnly]
    string StatusString { [DispId(11)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(12)]
    [PrivateUseOnly]
    WSContentType ContentType { [DispId(12)] get; [DispId(12)][param: In] set; }
}


[ComImport]
[Guid("3FB13F8B-4FAD-47E3-A99E-AFA1C5A1F4E4")]
[TypeLibType(4288)]
[PrivateUseOnly]
public interface ICommCntrContentCollection
{
    [DispId(1)]
    [PrivateUseOnly]
    void Add([In][MarshalAs(UnmanagedType.IDispatch)] object pDispContent);

    [DispId(2)]
    [PrivateUseOnly]
    uint Count { [DispId(2)] get; }

    /// <summary>
    /// This has the same shape as the channel collection's indexer: the index is unsigned and the
    /// element comes back as a VARIANT-marshalled object that needs a cast.
    /// </summary>
    [DispId(3)]
    [PrivateUseOnly]
    object this[uint index] { [DispId(3)] [return: MarshalAs(UnmanagedType.Struct)] get; }
}


[ComImport]
[Guid("DE4B470A-1667-4285-951F-E02841BAEA8D")]
[TypeLibType(4288)]
[PrivateUseOnly]
public interface ICommCntrController
{
    [DispId(1)]
    [PrivateUseOnly]
    bool IsOnNetwork();

    /// <summary>
    /// Managers are requested per process id and come back as interface pointers.
    /// DestroyCommCntrManager takes the same id, and GetWebServiceManager follows the same pattern.
    /// </summary>
    [DispId(2)]
    [PrivateUseOnly]
    [return: MarshalAs(UnmanagedType.Interface)]
    CommCntrManager GetCommCntrManager([In] int ProcessId);

    [DispId(3)]
    [PrivateUseOnly]
    void DestroyCommCntrManager(int ProcessId);

    [DispId(4)]
    [PrivateUseOnly]
    void LogMessage(
        [In] short MsgLogLevel,
        [In][MarshalAs(UnmanagedType.BStr)] string CallerId,
        [In][MarshalAs(UnmanagedType.BStr)] string Message);

    /// <summary>
    /// Both counts come back through out parameters; the method itself returns nothing.
    /// </summary>
    [DispId(5)]
    [PrivateUseOnly]
    void DestroyDeadManagers(out int pLiveManagerCount, out int pDeadManagerCount);

    [DispId(6)]
    [PrivateUseOnly]
    WebServiceManager GetWebServiceManager([In] int ProcessId);

    [DispId(7)]
    [PrivateUseOnly]
    void DestroyWebserviceManager(int ProcessId);
}


[ComImport]
[Guid("15F08DD5-8931-41BF-8276-50AF25035464")]
[TypeLibType(4288)]
[PrivateUseOnly]
public interface ICommCntrMaintenancePatch
{
    /// <summary>
    /// StatusString is passed by reference in both directions, so the caller's string may be
    /// replaced by one written by the component, while the short return value carries the result.
    /// </summary>
    [DispId(1)]
    [PrivateUseOnly]
    short IsUpToDate(
        [In][MarshalAs(UnmanagedType.BStr)] string ProductMsiGUID,
        [In][MarshalAs(UnmanagedType.Struct)] object vArrInputData,
        [In][Out][MarshalAs(UnmanagedType.BStr)] ref string StatusString);

    /// <summary>
    /// The product identifier and the patch location both go in as BSTRs, and the outcome is
    /// reported only through the short return value.
    /// </summary>
    [DispId(2)]
    [PrivateUseOnly]
    short ApplyPatch(
        [In][MarshalAs(UnmanagedType.BStr)] string ProductMsiGUID,
        [In][MarshalAs(UnmanagedType.BStr)] string PatchURL);
}
