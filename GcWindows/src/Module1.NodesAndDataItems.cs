/*
 * Static helpers that let native C++ style structures and managed objects work together. List
 * nodes are sized at 48 bytes each: AllocateNodes creates them and FreeNodes or ReleaseNodes
 * returns them with a sized delete. The copy helpers turn element counts into byte sizes and send
 * overlapping copies through memmove-based routines that report C-runtime errno codes. Managed
 * objects such as color settings, events helpers and data item collections are kept alive through
 * GCHandles stored as raw 64-bit words in native slots; a slot is filled by a Store or Copy
 * method, read by a Get method and cleared by a Free method. The remaining helpers map a hosted
 * WinForms control onto an OLE control site, pack color keys, adjust reference counts on native
 * objects and check runtime types.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;

partial class Module1
{
  internal static unsafe ArmBuffer* ReturnArmPointer(ArmBuffer* _Val)
  {
    return _Val;
  }

  internal static unsafe void ReleaseTabInfo(CMFCRestoredTabInfo* a)
  {
    ReleaseAtlRawHandle((ATL.AtlRawHandle*)a);
  }

  /// <summary>
  /// Returns its first argument; the second argument takes no part in the result. SelectFirstAse,
  /// SelectAryFromAox and the Select…FromAci helpers below work the same way.
  /// </summary>
  internal static unsafe AsdIterator* SelectFirstAsd(AsdIterator* a, AsdIterator* A_0)
  {
    return a;
  }

  internal static unsafe AseIterator* SelectFirstAse(AseIterator* a, AseIterator* A_0)
  {
    return a;
  }

  /// <summary>
  /// Counts are in doubles and are scaled by 8 into byte sizes before the block copy. For example,
  /// nBufLen 10 and nCount 4 pass 80 destination bytes and 32 source bytes. A count of zero or less
  /// copies nothing.
  /// </summary>
  internal static unsafe void CopyDoubleBuffer(double* pDest, int nBufLen, double* pSource, int nCount)
  {
    if (nCount > 0) CopyMemoryBlock(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
  }

  internal static unsafe ArrayNode* SelectAryFromAox(AoxAllocator* a, ArrayNode* b)
  {
    return b;
  }

  /// <summary>
  /// Allocates raw storage for _Count list nodes of 48 bytes each and constructs nothing in it. The
  /// caller owns the result and returns it with FreeNodes or ReleaseNodes.
  /// </summary>
  internal static unsafe ListNode* AllocateNodes(
    NodeAllocator* _Al,
    ulong _Count)
  {
    // 384307168202282325 is the largest count whose byte total (count × 48) still fits in a 64-bit
    // unsigned value, so the multiplication on the next line cannot wrap.
    if (_Count > 384307168202282325) ThrowBadArrayLength();
    var _Bytes = _Count * 48;
    // Requests of 4096 bytes or more go to AllocateLargeBlock, and smaller nonzero requests go to
    // @new. A count of 2 (96 bytes) uses @new, 100 (4800 bytes) uses the large-block path, and 0
    // returns null without allocating.
    void* result = _Bytes >= 4096 ? AllocateLargeBlock(_Bytes) : (_Bytes != 0 ? @new(_Bytes) : null);
    return (ListNode*)result;
  }

  internal static unsafe ArrayNode* CastAoxToArray(AoxAllocator* a)
  {
    return (ArrayNode*)a;
  }

  internal static unsafe ArrayNode* CastAvvToArray(AvvBase* a)
  {
    return (ArrayNode*)a;
  }

  internal static unsafe double* ReturnDoublePointer(double* _Arg)
  {
    return _Arg;
  }

  internal static unsafe NodeAllocator* ReturnNodeAllocator(
    NodeAllocator* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Exchange semantics: the slot receives the pointer held in *_New_val and the previous slot
  /// value is returned. The old value is read as a raw 64-bit word before the overwrite, so the
  /// caller gets the pointer that was replaced.
  /// </summary>
  internal static unsafe ListNode* ExchangeNodePointer(
    ListNode** _Val,
    ListNode** _New_val)
  {
    long ptr = *(long*)_Val;
    *(long*)_Val = *(long*)_New_val;
    return (ListNode*)ptr;
  }

  /// <summary>
  /// Frees one node with a 48-byte sized delete. ReleaseNodes below does exactly the same.
  /// </summary>
  internal static unsafe void FreeNodes(
    NodeAllocator* _Al,
    ListNode* _Ptr)
  {
    delete(_Ptr, 48);
  }

  internal static unsafe void ReleaseNodes(
    NodeAllocator* _Al,
    ListNode* _Ptr)
  {
    delete(_Ptr, 48);
  }

  /// <summary>
  /// Copies the pointer word from _Other into _Obj. Nothing is released or reference-counted.
  /// </summary>
  internal static unsafe void AssignNodePointer(
    ListNode** _Obj,
    ListNode** _Other)
  {
    *(long*)_Obj = *(long*)_Other;
  }

  internal static unsafe void CopyDoublesPlaceholder(
    [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
    double* pDest,
    int nBufLen,
    double* pSource,
    int nCount)
  {
  }

  /// <summary>
  /// Always runs the attribute's destructor. Bit 0 of A_0 then decides whether the 32-byte storage
  /// is also freed: A_0 = 1 destroys and frees, and A_0 = 0 only destroys. The pointer is returned
  /// in both cases, so after a free it must not be dereferenced.
  /// </summary>
  internal static unsafe void* DestroyXmlAttribute(GcDMMXMLAttribute* a, uint A_0)
  {
    DestructXmlAttribute(a);
    if ((A_0 & 1u) != 0u) delete(a, 32);
    return a;
  }

  /// <summary>
  /// Same pattern as DestroyXmlAttribute, but the freed block is 64 bytes.
  /// </summary>
  internal static unsafe void* DestroyPlotProperty(GcDMMEPlotProperty* a, uint A_0)
  {
    DestructPlotProperty(a);
    if ((A_0 & 1u) != 0u) delete(a, 64);
    return a;
  }

  /// <summary>
  /// When bSameBuffer is true, source and destination may overlap, so the copy goes through
  /// CopyMemorySafe, which uses memmove. Otherwise CopyMemoryBlock is used. Its status is discarded
  /// in both cases.
  /// </summary>
  internal static unsafe void CopyDoublesChecked(double* pDest, int nBufLen, double* pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
  {
    if (nCount > 0)
    {
      if (bSameBuffer)
        CopyMemorySafe(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
      else
        CopyMemoryBlock(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
    }
  }

  /// <summary>
  /// Same as CopyDoublesChecked but for arrays of pointers, which are also 8 bytes per element.
  /// </summary>
  internal static unsafe void CopyDbStubs(GcDbStub** pDest, int nBufLen, GcDbStub** pSource, int nCount, [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
  {
    if (nCount > 0)
    {
      if (bSameBuffer)
        CopyMemorySafe(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
      else
        CopyMemoryBlock(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
    }
  }

  /// <summary>
  /// Always uses CopyMemoryBlock, so it suits only non-overlapping ranges. Counts of zero or less
  /// copy nothing.
  /// </summary>
  internal static unsafe void MoveDbStubs(GcDbStub** pDest, int nBufLen, GcDbStub** pSource, int nCount)
  {
    if (nCount > 0) CopyMemoryBlock(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
  }

  internal static unsafe GcDMMWideString* ReturnWideStringPointer(
    GcDMMWideString* _Arg)
  {
    return _Arg;
  }

  internal static unsafe GcDMMEPlotProperty* ReturnPlotPropertyPointer(
    GcDMMEPlotProperty* _Arg)
  {
    return _Arg;
  }

  internal static unsafe ArrayNode* ReturnArrayNode(ArrayNode* _Arg)
  {
    return _Arg;
  }

  internal static unsafe std._One_then_variadic_args_t* ReturnOneThenVariadicArg(
    std._One_then_variadic_args_t* _Arg)
  {
    return _Arg;
  }

  internal static unsafe NodeValue* ReturnNodeValue(NodeValue* _Val)
  {
    return _Val;
  }

  internal static unsafe void ConstructNodeStub(NodeAllocator* __unnamed000, NodeValue* _Ptr)
  {
  }

  internal static unsafe void DestroyNodePointerStub(
    ListNode** _Obj)
  {
  }

  internal static unsafe ListNode** ReturnNodePointer(
    ListNode** _Val)
  {
    return _Val;
  }

  internal static unsafe ListNode** ReturnNodeSlot(
    ListNode** _Arg)
  {
    return _Arg;
  }

  internal static unsafe void CopyPlotPropertiesStub([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDMMEPlotProperty* pDest, int nBufLen, GcDMMEPlotProperty* pSource, int nCount)
  {
  }

  internal static unsafe void CopyXmlAttributesStub([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDMMXMLAttribute* pDest, int nBufLen, GcDMMXMLAttribute* pSource, int nCount)
  {
  }

  internal static unsafe GcDMMXMLAttribute* ReturnXmlAttributePointer(GcDMMXMLAttribute* _Arg)
  {
    return _Arg;
  }

  internal static unsafe void MoveDbStubsPlaceholder([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDbStub** pDest, int nBufLen, GcDbStub** pSource, int nCount)
  {
  }

  internal static unsafe void CopyWideStringsPlaceholder([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, GcDMMWideString* pDest, int nBufLen, GcDMMWideString* pSource, int nCount)
  {
  }

  /// <summary>
  /// Reads the first 8 bytes of the allocator block as the list's head node and passes it, with the
  /// same block viewed as a NodeAllocator, to BuildListNode. AllocateNodeForArg is identical.
  /// </summary>
  internal static unsafe ListNode* AllocateNodeForValue(
    AoxAllocator* a,
    NodeValue* _Val)
  {
    return BuildListNode((NodeAllocator*)a, *(ListNode**)a, _Val);
  }

  internal static unsafe ListNode* AllocateNodeForArg(
    AoxAllocator* a,
    NodeValue* b)
  {
    return BuildListNode((NodeAllocator*)a, *(ListNode**)a, b);
  }

  internal static unsafe NodeValue* ReturnNodeValueArg(
    NodeValue* _Arg)
  {
    return _Arg;
  }

  internal static unsafe void AssignNodeSlot(
    ListNode** _Obj,
    ListNode** a)
  {
    *(long*)_Obj = *(long*)a;
  }

  /// <summary>
  /// Same exchange as ExchangeNodePointer, but the new value is taken from an untyped slot.
  /// </summary>
  internal static unsafe ListNode*
    ExchangeNodeSlot(
      ListNode** _Val,
      void** _New_val)
  {
    long ptr = *(long*)_Val;
    *(long*)_Val = *(long*)_New_val;
    return (ListNode*)ptr;
  }

  internal static unsafe ListNode** ReturnNodeSlotArg(
    ListNode** _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Writes straight to the Enabled property of the hosted WinForms control behind the site.
  /// </summary>
  internal static unsafe void SetControlEnabled(CWinFormsControlSite* a, [MarshalAs(UnmanagedType.U1)] bool bEnable)
  {
    GetHostedControl(a).Enabled = bEnable;
  }

  /// <summary>
  /// Verb -3 (OLEIVERB_HIDE) hides the hosted control and -1 (OLEIVERB_SHOW) shows it; both return
  /// 0. Every other verb is passed to the base control site, and its result is returned.
  /// </summary>
  internal static unsafe int ProcessControlVerb(CWinFormsControlSite* a, int nVerb, tagMSG* lpMsg)
  {
    int result = 0;
    switch (nVerb)
    {
      case -3:
        GetHostedControl(a).Visible = false;
        break;

      case -1:
        GetHostedControl(a).Visible = true;
        break;

      default:
        result = DoBaseControlVerb((COleControlSite*)a, nVerb, lpMsg);
        break;
    }

    return result;
  }

  /// <summary>
  /// Reads of the "enabled" property are answered from the hosted control. Any other dispatch ID
  /// goes to the base site's property getter.
  /// </summary>
  internal static unsafe void HandleControlProperty(CWinFormsControlSite* a, int dwDispID, ushort vtProp, void* pvProp)
  {
    // 4294966782 is -514 read as unsigned, the OLE DISPID_ENABLED value.
    if (unchecked((uint)dwDispID) != 4294966782)
    {
      GetBaseControlProperty((COleControlSite*)a, dwDispID, vtProp, pvProp);
    }
    else
    {
      // The caller must ask for VT_BOOL (11) and supply a buffer. Otherwise
      // AfxThrowInvalidArgException is called, and the buffer stays unwritten.
      if (vtProp != 11) AfxThrowInvalidArgException();
      if (pvProp == null) AfxThrowInvalidArgException();
      *(bool*)pvProp = GetHostedControl(a).Enabled;
    }
  }

  /// <summary>
  /// Starts from the base site's status and forces two bits to match the hosted control: 0x10000000
  /// (WS_VISIBLE) follows Visible and 0x10000 (WS_TABSTOP) follows TabStop. The mask constants are
  /// those bits inverted. For example, base 0x10010000 with the control hidden and no tab stop
  /// gives 0.
  /// </summary>
  internal static unsafe uint GetControlStyleFlags(CWinFormsControlSite* a)
  {
    uint num;
    uint dwMiscStatus = GetBaseControlStyle((COleControlSite*)a);
    if (GetHostedControl(a).Visible)
      num = dwMiscStatus | 268435456u;
    else
      num = dwMiscStatus & 4026531839u;
    uint result;
    if (GetHostedControl(a).TabStop)
      result = num | 65536u;
    else
      result = num & 4294901759u;
    return result;
  }

  /// <summary>
  /// Frees the GCHandle whose IntPtr is stored in the slot, then zeroes the slot so the freed
  /// handle value cannot be read again. The slot must hold a live handle; a zero slot is rejected
  /// by the IntPtr-to-GCHandle conversion.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeGcHandleB(GcHandleSlotB* a)
  {
    var ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Free();
    *(long*)a = 0L;
  }

  /// <summary>
  /// Turns the stored word back into a GCHandle and casts its Target. A null target returns null,
  /// and a target of another type throws InvalidCastException. ReadEventsHelper below is identical.
  /// </summary>
  [SecuritySafeCritical]
  internal static unsafe CWinFormsEventsHelper GetEventsHelper(EventsHelperSlot* a)
  {
    var ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    return (CWinFormsEventsHelper)gCHandle.Target;
  }

  [SecuritySafeCritical]
  internal static unsafe CWinFormsEventsHelper ReadEventsHelper(EventsHelperSlot* a)
  {
    var ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    return (CWinFormsEventsHelper)gCHandle.Target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeEventsHelperHandle(EventsHelperSlot* a)
  {
    var ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Free();
    *(long*)a = 0L;
  }

  /// <summary>
  /// Allocates a normal (unpinned) GCHandle, which keeps t reachable by the garbage collector, and
  /// writes its IntPtr into the slot. Whatever the slot held before is overwritten without being
  /// freed, so each store needs a matching FreeEventsHelperHandle.
  /// </summary>
  internal static unsafe EventsHelperSlot* StoreEventsHelper(EventsHelperSlot* a, CWinFormsEventsHelper t)
  {
    IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
    *(void**)a = value.ToPointer();
    return a;
  }

  internal static unsafe GcRxDbCoreSvr* GetRxDbCoreService()
  {
    return (GcRxDbCoreSvr*)gcrxGetService(3);
  }

  /// <summary>
  /// A layer table is addressed as a generic symbol table, and the lookup with its error status is
  /// passed through unchanged.
  /// </summary>
  internal static unsafe Dalvivo.ErrorStatus OpenLayerTableEntry(GcDbLayerTable* a, char* entryName, GcDbLayerTableRecord** pRec, GcDb.OpenMode openMode, [MarshalAs(UnmanagedType.U1)] bool openErasedRec)
  {
    return GetSymbolTableRecord((GcDbSymbolTable*)a, entryName, pRec, openMode, openErasedRec);
  }

  internal static unsafe Dalvivo.ErrorStatus OpenLayerTable(GcDbDatabase* a, GcDbLayerTable** pTable, GcDb.OpenMode mode)
  {
    return GetLayerTable(a, pTable, mode);
  }

  /// <summary>
  /// Same storage pattern as StoreEventsHelper, for a context menu extension.
  /// </summary>
  internal static unsafe ContextMenuSlot* StoreContextMenuExtension(ContextMenuSlot* a, ContextMenuExtension t)
  {
    var value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
    *(void**)a = value.ToPointer();
    return a;
  }

  /// <summary>
  /// Placement delete paired with the PlacementNew below; it releases nothing.
  /// </summary>
  internal static unsafe void delete(
    void* A_0,
    void* A_1,
    TranslationUnitA.__clr_placement_new_t A_2)
  {
  }

  /// <summary>
  /// Placement allocation: returns _Where unchanged, so construction happens in storage the caller
  /// already owns. The size argument is ignored.
  /// </summary>
  internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, TranslationUnitA.__clr_placement_new_t __unnamed002)
  {
    return _Where;
  }

  /// <summary>
  /// Always destructs. Bit 0 of A_0 also frees the 8-byte object, and the pointer is returned
  /// either way.
  /// </summary>
  internal static unsafe void* DestroyAutoCompleteList(GcApAutoCompleteList* a, uint A_0)
  {
    DestructAutoCompleteList(a);
    if ((A_0 & 1u) != 0u) delete(a, 8);
    return a;
  }

  internal static unsafe void* DestroyAutoCorrectList(GcApAutoCorrectList* a, uint A_0)
  {
    DestructAutoCorrectList(a);
    if ((A_0 & 1u) != 0u) delete(a, 8);
    return a;
  }

  /// <summary>
  /// The block's first 8 bytes hold the base address of a pointer array, and the slot lies index ×
  /// 8 bytes past it. For example, index 3 gives base + 24. There is no bounds check.
  /// </summary>
  internal static unsafe GcDiDynamicObject** GetDynamicObjectSlot(
    OpaqueBlockR* a,
    int A_0)
  {
    return (GcDiDynamicObject**)(A_0 * 8L + *(long*)a);
  }

  /// <summary>
  /// Overlapping copies (bSameBuffer) go through CheckedMemoryMove and its status code is
  /// discarded. Non-overlapping copies use CheckedMemoryCopyBlock.
  /// </summary>
  internal static unsafe void CopyDynamicObjects(
    GcDiDynamicObject** pDest,
    int nBufLen,
    GcDiDynamicObject** pSource,
    int nCount,
    [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
  {
    if (nCount > 0)
    {
      if (bSameBuffer)
        _ = CheckedMemoryMove(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
      else
        CheckedMemoryCopyBlock(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
    }
  }

  internal static unsafe void CopyDynamicObjectsPlaceholder(
    [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
    GcDiDynamicObject** pDest,
    int nBufLen,
    GcDiDynamicObject** pSource,
    int nCount)
  {
  }

  internal static unsafe void MoveDynamicObjects(GcDiDynamicObject** pDest, int nBufLen, GcDiDynamicObject** pSource, int nCount)
  {
    if (nCount > 0) CheckedMemoryCopyBlock(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
  }

  /// <summary>
  /// Follows the C runtime memmove_s rules. A zero source size succeeds before any pointer check,
  /// so null pointers are accepted when nothing is copied. A null pointer sets errno to 22 (EINVAL)
  /// and returns 22, and a destination smaller than the source sets and returns 34 (ERANGE). Both
  /// failures call the invalid-parameter handler first and copy nothing. memmove permits
  /// overlapping ranges.
  /// </summary>
  internal static unsafe int CheckedMemoryMove(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
  {
    if (_SourceSize == 0) return 0;

    if (_Destination == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_Source == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_DestinationSize < _SourceSize)
    {
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
    }

    memmove(_Destination, _Source, _SourceSize);
    return 0;
  }

  internal static unsafe GcUITableCellSvr* GetTableCellService()
  {
    return (GcUITableCellSvr*)gcrxGetService(167);
  }

  /// <summary>
  /// Tries the Color type's converter to string first, then the string converter reading from
  /// Color. If neither can convert, null is returned.
  /// </summary>
  internal static unsafe string ConvertColorToString(Solvania.Renvevel.Colors.Color color)
  {
    object obj = null!;
    TypeConverter converter = TypeDescriptor.GetConverter(typeof(Solvania.Renvevel.Colors.Color));
    // The first path uses the invariant culture, so its text does not vary with the current thread
    // culture.
    if (converter != null && converter.CanConvertTo(typeof(string)))
      obj = converter.ConvertTo(null!, CultureInfo.InvariantCulture, color, typeof(string));
    else
    {
      TypeConverter converter2 = TypeDescriptor.GetConverter(typeof(string));
      if (converter2 != null && converter2.CanConvertFrom(typeof(Solvania.Renvevel.Colors.Color)))
        obj = converter2.ConvertFrom(color);
    }

    // If a converter produced a non-string object, `as` yields null.
    if (obj != null) return obj as string;
    return null!;
  }

  internal static unsafe GcDiDynamicObject* GetDynamicObjectValue(NativeWord8C* a)
  {
    return *(GcDiDynamicObject**)a;
  }

  internal static unsafe std.DynamicObjectDeleter* CastBgqToBgr(std.DynamicObjectPair* a)
  {
    return (std.DynamicObjectDeleter*)a;
  }

  /// <summary>
  /// Transfers ownership: the source slot is zeroed and its pointer is written into a. The pointer
  /// a held before is overwritten, not destroyed. If a and _Right are the same slot, the value
  /// survives, because the write to a comes after the zeroing.
  /// </summary>
  internal static unsafe NativeWord8C* MoveAssignDynamicPtr(NativeWord8C* a, NativeWord8C* _Right)
  {
    var result = *(GcDiDynamicObject**)_Right;
    *(long*)_Right = 0L;
    *(GcDiDynamicObject**)a = result;
    return a;
  }

  /// <summary>
  /// Hands the pointer to the caller and clears the slot, so the slot no longer refers to the
  /// object.
  /// </summary>
  internal static unsafe GcDiDynamicObject* ReleaseDynamicPtr(NativeWord8C* a)
  {
    long result = *(long*)a;
    *(long*)a = 0L;
    return (GcDiDynamicObject*)result;
  }

  internal static unsafe std.DynamicObjectDeleter* CastBgpToBgr(NativeWord8C* a)
  {
    return (std.DynamicObjectDeleter*)a;
  }

  /// <summary>
  /// Overwrites the slot with _Ptr; the previous pointer is neither freed nor returned.
  /// </summary>
  internal static unsafe NativeWord8C* AssignDynamicPtr(NativeWord8C* a, GcDiDynamicObject* _Ptr)
  {
    *(GcDiDynamicObject**)a = _Ptr;
    return a;
  }

  internal static unsafe std.DynamicObjectDeleter* ReturnBgrArgument(std.DynamicObjectDeleter* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Copies only the pointer word into the first word of the pair; the deleter argument is never
  /// read. ConstructBgqFromSlot below does the same without a deleter.
  /// </summary>
  internal static unsafe std.DynamicObjectPair* ConstructBgqFromPointer(std.DynamicObjectPair* a, std._One_then_variadic_args_t __unnamed000, std.DynamicObjectDeleter* _Val1, GcDiDynamicObject** b)
  {
    *(long*)a = *(long*)b;
    return a;
  }

  internal static unsafe GcDiDynamicObject* ExchangeDynamicObject(GcDiDynamicObject** _Val, void** _New_val)
  {
    long result = *(long*)_Val;
    *(long*)_Val = *(long*)_New_val;
    return (GcDiDynamicObject*)result;
  }

  internal static unsafe std.DynamicObjectPair* ConstructBgqFromSlot(std.DynamicObjectPair* a, std._Zero_then_variadic_args_t __unnamed000, GcDiDynamicObject** b)
  {
    *(long*)a = *(long*)b;
    return a;
  }

  internal static unsafe GcDiDynamicObject** ReturnDynamicObjectSlot(GcDiDynamicObject** _Arg)
  {
    return _Arg;
  }

  internal static unsafe GcDiDynamicObject** ReturnDynamicObjectSlotRef(GcDiDynamicObject** _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// The context goes in the upper 16 bits and the element in the lower 16. For example, context 2
  /// and element 5 give 0x00020005.
  /// </summary>
  internal static unsafe uint PackColorKey(CHcColorManager.ColorContext cc, CHcColorManager.ColorElement ce)
  {
    return (uint)(int)cc << 16 | (uint)(int)ce;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool UnpackColorKey(uint id, CHcColorManager.ColorContext* cc, CHcColorManager.ColorElement* ce)
  {
    // Splits the key back into its two halves. The pair is accepted only if the context is at most
    // 7 and the element at most 45. 0x00020005 yields (2, 5) and true, while 0x00080001 fails
    // because its context is 8. On failure neither output is written.
    int num = (int)(id >> 16);
    int num2 = (int)(id & ushort.MaxValue);
    if (unchecked((uint)num) <= 7u && unchecked((uint)num2) <= 45u)
    {
      *(int*)cc = num;
      *(int*)ce = num2;
      return true;
    }

    return false;
  }

  [SecuritySafeCritical]
  internal static unsafe ColorSettings GetColorSettingsFromHandle(NativeHandle* a)
  {
    var ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    return (ColorSettings)gCHandle.Target;
  }

  /// <summary>
  /// Retargets the GCHandle already stored in a to the object held by r; no new handle is created
  /// and r is left unchanged. The slot a must already hold a live handle, for example one from
  /// AllocateEmptyColorSettingsHandle.
  /// </summary>
  internal static unsafe NativeHandle* AssignColorSettings(NativeHandle* a, NativeHandle* r)
  {
    ColorSettings target = GetColorSettingsValue(r);
    IntPtr ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Target = target;
    return a;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeColorSettingsHandle(NativeHandle* a)
  {
    IntPtr ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Free();
    *(long*)a = 0L;
  }

  /// <summary>
  /// Allocates a second, independent GCHandle to the same target. Both slots then own a handle, and
  /// each must be freed separately.
  /// </summary>
  internal static unsafe NativeHandle* CopyColorSettingsHandle(NativeHandle* a, NativeHandle* r)
  {
    var ptr = new IntPtr(*(long*)r);
    var gCHandle = (GCHandle)ptr;
    IntPtr ptr2 = GCHandle.ToIntPtr(GCHandle.Alloc(gCHandle.Target));
    *(void**)a = ptr2.ToPointer();
    return a;
  }

  internal static unsafe NativeHandle* StoreColorSettings(NativeHandle* a, ColorSettings t)
  {
    IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
    *(void**)a = value.ToPointer();
    return a;
  }

  /// <summary>
  /// Creates a handle whose target is null, so the slot is valid before any ColorSettings exists.
  /// AssignColorSettings can fill it later.
  /// </summary>
  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe NativeHandle* AllocateEmptyColorSettingsHandle(NativeHandle* a)
  {
    IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
    *(void**)a = value.ToPointer();
    return a;
  }

  [SecuritySafeCritical]
  internal static unsafe ColorSettings GetColorSettingsValue(NativeHandle* a)
  {
    var ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    return (ColorSettings)gCHandle.Target;
  }

  internal static unsafe void delete(void* A_0, void* A_1, TranslationUnitB.__clr_placement_new_t A_2)
  {
  }

  internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, TranslationUnitB.__clr_placement_new_t __unnamed002)
  {
    return _Where;
  }

  /// <summary>
  /// Scales the absolute font height from the screen's vertical DPI to a 96-DPI basis. The screen
  /// device context from GetDC(null) is released before returning.
  /// </summary>
  internal static unsafe double ConvertFontHeightToPoints(int lfheight)
  {
    var hDC = GetDC(null);
    double result;
    // 90 is LOGPIXELSY, the screen's vertical pixels per logical inch.
    int deviceCaps = GetDeviceCaps(hDC, 90);
    // For example, lfheight -16 on a 120-DPI screen gives 16 × 96 / 120 = 12.8. The sign of
    // lfheight never matters.
    result = (double)Math.Abs(lfheight) * 96.0 / (double)deviceCaps;
    ReleaseDC(null, hDC);
    return result;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeCommandEditorHandle(NativeHandle2* a)
  {
    IntPtr ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Free();
    *(long*)a = 0L;
  }

  /// <summary>
  /// Same copy pattern as CopyColorSettingsHandle: a new handle to the shared target, owned by slot
  /// a.
  /// </summary>
  internal static unsafe NativeHandle2* CopyCommandEditorHandle(NativeHandle2* a, NativeHandle2* r)
  {
    var ptr = new IntPtr(*(long*)r);
    var gCHandle = (GCHandle)ptr;
    IntPtr ptr2 = GCHandle.ToIntPtr(GCHandle.Alloc(gCHandle.Target));
    *(void**)a = ptr2.ToPointer();
    return a;
  }

  internal static unsafe NativeHandle2* StoreCommandEditor(NativeHandle2* a, CommandEditor t)
  {
    IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
    *(void**)a = value.ToPointer();
    return a;
  }

  internal static unsafe void delete(
    void* A_0,
    void* A_1,
    TranslationUnitC.__clr_placement_new_t A_2)
  {
  }

  internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, TranslationUnitC.__clr_placement_new_t __unnamed002)
  {
    return _Where;
  }

  [SecuritySafeCritical]
  internal static unsafe DataItemCollection GetDataItemCollection(DataItemCollectionSlot* a)
  {
    var ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    return (DataItemCollection)gCHandle.Target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeDataItemCollectionHandle(DataItemCollectionSlot* a)
  {
    IntPtr ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Free();
    *(long*)a = 0L;
  }

  /// <summary>
  /// Stores a DataItemCollection using the same handle pattern as StoreEventsHelper;
  /// FreeDataItemCollectionHandle above is its counterpart.
  /// </summary>
  internal static unsafe DataItemCollectionSlot* StoreDataItemCollection(DataItemCollectionSlot* a, DataItemCollection t)
  {
    IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
    *(void**)a = value.ToPointer();
    return a;
  }

  /// <summary>
  /// Same addressing as GetDynamicObjectSlot: base word plus index × 8, unchecked.
  /// </summary>
  internal static unsafe GcDiDynamicObject** GetDynamicObjectSlotAt(
    OpaqueBlockR* a,
    int index)
  {
    return (GcDiDynamicObject**)(index * 8L + *(long*)a);
  }

  /// <summary>
  /// Same order of checks and the same errno results as CheckedMemoryMove.
  /// </summary>
  internal static unsafe int CheckedMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
  {
    if (_SourceSize == 0) return 0;

    if (_Destination == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_Source == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_DestinationSize < _SourceSize)
    {
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
    }

    memmove(_Destination, _Source, _SourceSize);
    return 0;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeDataItemContextHandle(NativeHandle3* a)
  {
    IntPtr ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Free();
    *(long*)a = 0L;
  }

  /// <summary>
  /// Gives slot a its own new handle to the DataItemContext held in r.
  /// </summary>
  internal static unsafe NativeHandle3* CopyDataItemContextHandle(NativeHandle3* a, NativeHandle3* r)
  {
    var ptr = new IntPtr(*(long*)r);
    var gCHandle = (GCHandle)ptr;
    IntPtr ptr2 = GCHandle.ToIntPtr(GCHandle.Alloc(gCHandle.Target));
    *(void**)a = ptr2.ToPointer();
    return a;
  }

  internal static unsafe NativeHandle3* StoreDataItemContext(NativeHandle3* a, DataItemContext t)
  {
    IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
    *(void**)a = value.ToPointer();
    return a;
  }

  internal static unsafe void delete(
    void* A_0,
    void* A_1,
    TranslationUnitD.__clr_placement_new_t A_2)
  {
  }

  internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, TranslationUnitD.__clr_placement_new_t __unnamed002)
  {
    return _Where;
  }

  internal static unsafe void ReleaseMgDataItem(GcMgDataItem* a)
  {
    DestroyDynamicObject((GcDiDynamicObject*)a);
  }

  /// <summary>
  /// The object handle's first word is read directly as the dictionary pointer.
  /// </summary>
  internal static unsafe GcDbDictionary* GetDictionaryHandle(ObjectHandle* a)
  {
    return *(GcDbDictionary**)a;
  }

  /// <summary>
  /// Releases the reference held in the handle's first word through gcrxRelease and zeroes it. A
  /// second call finds zero and does nothing. ReleaseObjectRef below behaves the same.
  /// </summary>
  internal static unsafe void ReleaseObjectHandle(ObjectHandle* a)
  {
    ulong value = (ulong)(*(long*)a);
    if (value != 0L)
    {
      gcrxRelease(value);
      *(long*)a = 0L;
    }
  }

  /// <summary>
  /// Drops whatever a currently refers to, then attaches the pointer detached from pObject, so the
  /// reference moves rather than being duplicated.
  /// </summary>
  internal static unsafe ObjectHandle* AssignObjectPointer(ObjectHandle* a, GcBaseObjectPtr* pObject)
  {
    ReleaseBaseObjectPtr((GcBaseObjectPtr*)a);
    AttachObjectHandle(a, DetachObjectPointer(pObject));
    return a;
  }

  internal static unsafe void ReleaseObjectRef(ObjectHandle* a)
  {
    ulong value = (ulong)(*(long*)a);
    if (value != 0L)
    {
      gcrxRelease(value);
      *(long*)a = 0L;
    }
  }

  /// <summary>
  /// Adds a reference only when the handle is non-null.
  /// </summary>
  internal static unsafe void AddRefObjectHandle(ObjectHandle* a)
  {
    ulong value = (ulong)(*(long*)a);
    if (value != 0L) gcrxAddRef(value);
  }

  internal static unsafe GcDiDynamicObject** GetDynamicObjectSlotByIndex(
    OpaqueBlockR* a,
    int index)
  {
    return (GcDiDynamicObject**)(index * 8L + *(long*)a);
  }

  internal static unsafe int SafeMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
  {
    if (_SourceSize == 0) return 0;

    if (_Destination == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_Source == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_DestinationSize < _SourceSize)
    {
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
    }

    memmove(_Destination, _Source, _SourceSize);
    return 0;
  }

  /// <summary>
  /// Checked downcast: returns the object as a dynamic object only when it is non-null and its
  /// runtime class derives from the dynamic object class; otherwise it returns null.
  /// </summary>
  internal static unsafe GcDiDynamicObject* AsDynamicObject(GcRxObject* inPtr)
  {
    GcDiDynamicObject* result;
    if (inPtr != null && IsKindOfClass(inPtr, GetDynamicObjectClass()))
      result = (GcDiDynamicObject*)inPtr;
    else
      result = null;

    return result;
  }

  /// <summary>
  /// Base word plus index × 8 into an array of property pointers. For example, index 2 gives base +
  /// 16. There is no bounds check.
  /// </summary>
  internal static unsafe GcRxPropertyBase** GetPropertyBaseSlot(
    OpaqueBlockAb* a,
    int A_0)
  {
    return (GcRxPropertyBase**)(A_0 * 8L + *(long*)a);
  }

  /// <summary>
  /// Overlapping copies use SafeMemoryTransfer, with its result discarded. Others use
  /// SafeMemoryCopyBlock.
  /// </summary>
  internal static unsafe void CopyPropertyBases(
    GcRxPropertyBase** pDest,
    int nBufLen,
    GcRxPropertyBase** pSource,
    int nCount,
    [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
  {
    if (nCount > 0)
    {
      if (bSameBuffer)
        _ = SafeMemoryTransfer(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
      else
        SafeMemoryCopyBlock(pDest, unchecked((ulong)nBufLen * 8), pSource, unchecked((ulong)nCount * 8));
    }
  }

  internal static unsafe GcRxPropertyBase** ReturnPropertyBaseSlot(GcRxPropertyBase** _Arg)
  {
    return _Arg;
  }

  internal static unsafe void CopyPropertyBasesPlaceholder(
    [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
    GcRxPropertyBase** pDest,
    int nBufLen,
    GcRxPropertyBase** pSource,
    int nCount)
  {
  }

  /// <summary>
  /// Same validation order and errno codes as CheckedMemoryMove.
  /// </summary>
  internal static unsafe int SafeMemoryTransfer(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
  {
    if (_SourceSize == 0) return 0;

    if (_Destination == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_Source == null)
    {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }

    if (_DestinationSize < _SourceSize)
    {
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
    }

    memmove(_Destination, _Source, _SourceSize);
    return 0;
  }

  internal static unsafe AciAllocator* SelectAciFromAllocator(AciAllocator* a, AciAllocator* _Al)
  {
    return a;
  }

  internal static unsafe AciAllocator* SelectAciFromSource(
    AciAllocator* a,
    AciAllocator* A_0)
  {
    return a;
  }

  /// <summary>
  /// Copies one 8-byte word from a into b and returns b.
  /// </summary>
  internal static unsafe AcfSlot* CopyAbzToAcf(
    AbzSource* a,
    AcfSlot* b)
  {
    *(long*)b = *(long*)a;
    return b;
  }

  internal static unsafe AcdBase* SelectAcdFromAci(
    AcdBase* a,
    AciAllocator* A_0)
  {
    return a;
  }

  internal static unsafe AciAllocator* ReturnAciArgument(
    AciAllocator* _Arg)
  {
    return _Arg;
  }

  internal static unsafe AchBase* SelectAchFromAci(
    AchBase* a,
    AciAllocator* A_0)
  {
    return a;
  }

  internal static unsafe AbuBase* ReturnAbuArgument(AbuBase* _Arg)
  {
    return _Arg;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeEffectiveSourceHandle(NativeHandleBlock* a)
  {
    IntPtr ptr = new IntPtr(*(long*)a);
    var gCHandle = (GCHandle)ptr;
    gCHandle.Free();
    *(long*)a = 0L;
  }

  /// <summary>
  /// Allocates a new handle in a for the EffectivePropertySource held in r; both slots must be
  /// freed separately.
  /// </summary>
  internal static unsafe NativeHandleBlock* CopyEffectivePropertySourceHandle(NativeHandleBlock* a, NativeHandleBlock* r)
  {
    var ptr = new IntPtr(*(long*)r);
    var gCHandle = (GCHandle)ptr;
    IntPtr ptr2 = GCHandle.ToIntPtr(GCHandle.Alloc(gCHandle.Target));
    *(void**)a = ptr2.ToPointer();
    return a;
  }

  internal static unsafe NativeHandleBlock* StoreEffectivePropertySource(NativeHandleBlock* a, EffectivePropertySource t)
  {
    IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
    *(void**)a = value.ToPointer();
    return a;
  }

  internal static unsafe void delete(
    void* A_0,
    void* A_1,
    TranslationUnitE.__clr_placement_new_t A_2)
  {
  }

  internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, TranslationUnitE.__clr_placement_new_t __unnamed002)
  {
    return _Where;
  }
}
