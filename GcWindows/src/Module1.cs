/*
 * Bridges native CAD callbacks and native memory layouts to the managed shell. Most editor reactor
 * handlers accept their notification and do nothing; the idle and customization-mode handlers
 * forward to the managed Application. The remaining helpers each work on raw 64-bit slots. COM and
 * database object pointers are taken, cleared or reference-counted, with COM failures raised
 * through _com_issue_error or the Afx exception throwers. Managed objects are pinned behind
 * GCHandle values that native code stores as plain longs. Native containers are walked through
 * iterators that hold one node pointer, with the value at a fixed offset inside the node, and
 * allocation helpers check element counts against 64-bit overflow before multiplying.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1 {
    /// <summary>
    /// These editor reactor handlers take the native notification and return without acting on it;
    /// among the ones below, OnSystemIdle is the only one with a body that does work, and
    /// ResolveXrefCommand only returns a default status.
    /// </summary>
    internal static unsafe void OnPathnameChanged(GcEditorReactor* a, GcDbDatabase* A_0, CGdUiPathname* A_1) {}
    internal static unsafe void OnPathnameSaved(GcEditorReactor* a, GcDbDatabase* A_0, CGdUiPathname* A_1) {}
    internal static unsafe void SetCommandText(GcEditorReactor* a, char* A_0, int A_1) {}
    /// <summary>
    /// The bool overloads marshal their flag as a single byte (UnmanagedType.U1) so a one-byte
    /// native bool lines up, while the int overloads of the same name take a full 32-bit value.
    /// </summary>
    internal static unsafe void SetCommandText(GcEditorReactor* a, char* A_0, [MarshalAs(UnmanagedType.U1)] bool A_1) {}
    internal static unsafe void ClearCommandText(GcEditorReactor* a, char* A_0) {}
    internal static unsafe void SetCommandState(GcEditorReactor* a, int A_0, int A_1) {}
    internal static unsafe void SetCommandState(GcEditorReactor* a, int A_0, [MarshalAs(UnmanagedType.U1)] bool A_1) {}
    internal static unsafe void SetCommandStatus(GcEditorReactor* a, int A_0, int A_1) {}
    internal static unsafe void ShowCommandPrompt(GcEditorReactor* a, int A_0) {}
    internal static unsafe void HideCommandPrompt(GcEditorReactor* a, int A_0) {}
    internal static unsafe void BeginCommand(GcEditorReactor* a, int A_0) {}
    internal static unsafe void EndCommand(GcEditorReactor* a, int A_0) {}
    internal static unsafe void SetViewportIndex(GcEditorReactor* a, int A_0, int A_1) {}
    internal static unsafe void SetViewportSize(GcEditorReactor* a, int A_0, int A_1) {}
    internal static unsafe void OnViewportChanged(GcEditorReactor* a, int A_0) {}
    internal static unsafe void OnViewportClosed(GcEditorReactor* a, int A_0) {}
    internal static unsafe void OnEditorIdle2(GcEditorReactor* a) {}
    internal static unsafe void OnEditorMessage(GcEditorReactor* a, char* A_0) {}
    internal static unsafe void OnEditorMessagePair(GcEditorReactor* a, char* A_0, char* A_1) {}
    internal static unsafe void OnTimerTick(GcEditorReactor* a, long A_0) {}
    internal static unsafe void OnEntityAdded(GcEditorReactor* a, GcDbDatabase* A_0, OpaqueBlockAl* A_1) {}
    internal static unsafe void SetObjectVisible(GcEditorReactor* a, long A_0, [MarshalAs(UnmanagedType.U1)] bool A_1) {}
    internal static unsafe void SetObjectLocked(GcEditorReactor* a, long A_0, [MarshalAs(UnmanagedType.U1)] bool A_1) {}
    internal static unsafe void OnCursorMoved(GcEditorReactor* a, GcGePoint3d* A_0) {}
    internal static unsafe void OnPointPicked(GcEditorReactor* a, GcGePoint3d* A_0) {}
    internal static unsafe void SetSnapMode(GcEditorReactor* a, int A_0) {}
    internal static unsafe void SetSnapMode(GcEditorReactor* a, [MarshalAs(UnmanagedType.U1)] bool A_0) {}
    internal static unsafe void SetGridMode(GcEditorReactor* a, int A_0) {}
    internal static unsafe void SetGridMode(GcEditorReactor* a, [MarshalAs(UnmanagedType.U1)] bool A_0) {}
    internal static unsafe void OnSelectionChanged(GcEditorReactor* a, OpaqueBlockO* A_0) { }
    internal static unsafe void OnDocumentOpened(GcEditorReactor* a, GcDbDatabase* A_0) {}
    internal static unsafe void OnDocumentClosed(GcEditorReactor* a, GcDbDatabase* A_0) {}
    internal static unsafe void OnDocumentSaved(GcEditorReactor* a, GcDbDatabase* A_0) {}
    internal static unsafe void OnLayoutSwitched(GcEditorReactor* a) {}
    internal static unsafe void OnUndoRecorded(GcEditorReactor* pThis) {}
    internal static unsafe void OnRedoRecorded(GcEditorReactor* a) {}
    internal static unsafe void OnCommandEnded(GcEditorReactor* a) {}
    internal static unsafe void OnCommandStarted(GcEditorReactor* a, char* A_0) {}
    internal static unsafe void OnCommandCancelled(GcEditorReactor* a, char* A_0) {}
    internal static unsafe void OnCommandFailed(GcEditorReactor* a, char* A_0) {}
    /// <summary>
    /// Returns default(ErrorStatus) and leaves A_2 and A_3 untouched, so whatever the caller placed
    /// in those out strings stays there.
    /// </summary>
    internal static unsafe Dalvivo.ErrorStatus ResolveXrefCommand(GcEditorReactor* a, GcXrefSubCommand A_0, OpaqueBlockO* A_1, char** A_2, char** A_3) { return default; }
    internal static unsafe void OnObjectErased(GcEditorReactor* a, GcDbObjectId A_0) {}
    /// <summary>
    /// Each native idle notification triggers UIBindings.Notify, so managed UI bindings are
    /// refreshed from the idle callback rather than from the other editor events above.
    /// </summary>
    internal static unsafe void OnSystemIdle(GcEditorReactor* a) {
        Solvania.Renvevel.ApplicationServices.Application.UIBindings.Notify();
    }
    internal static unsafe void OnDatabaseReset(GcEditorReactor* a, GcDbDatabase* A_0) {}
    internal static unsafe void SetIteratorBase(std._Iterator_base0* a, void* A_0) {}
    /// <summary>
    /// Converts the csw handle through jlv and assigns the result into the GcString with jlu,
    /// returning the same string pointer so calls can be chained.
    /// </summary>
    internal static unsafe GcString* AssignStringFromCsw(GcString* a, ATL.AtlRawHandle* csw) {
        jlu(a, jlv((ATL.ComVariantSource*)csw));
        return a;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cr.__clr_placement_new_t A_2) {}
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, cr.__clr_placement_new_t __unnamed002) => _Where;
    /// <summary>
    /// A null input short-circuits before jmn is called; otherwise the pointer is reinterpreted as
    /// an editor only when jmn accepts it against jmm's result, and null is returned in every other
    /// case.
    /// </summary>
    internal static unsafe GcEditor* AsEditor(GcRxObject* inPtr) {
        GcEditor* a;
        if (inPtr != null && jmn(inPtr, jmm())) {
            a = (GcEditor*)inPtr;
        } else {
            a = null;
        }

        return a;
    }

    internal static unsafe CHcSystem* GetSystemHandle() => jmo();
    /// <summary>
    /// Turning customization mode off and on both go through OnCustomizationModeChange, differing
    /// only in the false and true they pass.
    /// </summary>
    internal static unsafe void OnCustomizationModeOff(CApplicationReactorImplEx* a) {
        Solvania.Renvevel.ApplicationServices.Application.OnCustomizationModeChange(false);
    }

    internal static unsafe void OnCustomizationModeOn(CApplicationReactorImplEx* a) {
        Solvania.Renvevel.ApplicationServices.Application.OnCustomizationModeChange(true);
    }

    /// <summary>
    /// Both spellings request the same service id from gcrxGetService and cast the result, so they
    /// return the same pointer for any state.
    /// </summary>
    internal static unsafe CHcPreviewService* GetPreviewService() => (CHcPreviewService*)gcrxGetService(164);
    internal static unsafe CHcPreviewService* getPreviewService() => (CHcPreviewService*)gcrxGetService(164);
    /// <summary>
    /// Reads the COM pointer out of the slot without clearing it; a zero slot raises the error
    /// through _com_issue_error, and null is returned only if that call comes back.
    /// </summary>
    internal static unsafe IDalvivoDocument* TakeComPointerChecked(ComPointerSlot* a) {
        ulong ptr = (ulong)(*(long*)a);
        if (ptr != 0L) {
            return (IDalvivoDocument*)ptr;
        }

        _com_issue_error(-2147467261);
        return null;
    }

    /// <summary>
    /// Transfers ownership: the slot is read and then zeroed, so the caller now holds the only copy
    /// and the slot will not release it again.
    /// </summary>
    internal static unsafe IDalvivoDocument* TakeComPointer(ComPointerSlot* a) {
        long num = *(long*)a;
        *(long*)a = 0L;
        return (IDalvivoDocument*)num;
    }

    internal static unsafe ComPointerSlot* ClearComPointer(ComPointerSlot* a, int @null) {
        *(long*)a = 0L;
        if (@null != 0) {
            _com_issue_error(-2147467261);
        }

        return a;
    }

    /// <summary>
    /// This overload ignores its pointer argument and only zeroes the slot.
    /// </summary>
    internal static unsafe ComPointerSlot* ClearComPointer(ComPointerSlot* a, void* A_0) {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// jlp stores the source object into the target slot, and the stored pointer is then AddRef'd
    /// when non-zero, so the target holds its own reference alongside the source's.
    /// </summary>
    [SpecialName]
    internal static unsafe ComReferenceSlot* AssignComReference(ComReferenceSlot* a, ComReferenceSlot* pObject) {
        jlp((GcBaseObjectPtr*)a, (GcRxObject*)(*(long*)pObject));
        ulong ptr = (ulong)(*(long*)a);
        if (ptr != 0L) {
            gcrxAddRef(ptr);
        }

        return a;
    }

    /// <summary>
    /// Returns the raw pointer in the slot without changing its reference count.
    /// </summary>
    internal static unsafe GcApcQueue* GetComReference(ComReferenceSlot* a) => (GcApcQueue*)(*(long*)a);
    /// <summary>
    /// Adds a reference only when the slot is non-zero, so an empty slot is a no-op.
    /// </summary>
    internal static unsafe void AddRefComReference(ComReferenceSlot* a) {
        ulong ptr = (ulong)(*(long*)a);
        if (ptr != 0L) {
            gcrxAddRef(ptr);
        }
    }

    /// <summary>
    /// VariantClear reports failure as a negative HRESULT; only then is ThrowOnHResult called, and
    /// success returns normally.
    /// </summary>
    internal static unsafe void ClearVariant(ATL.CComVariant* a) {
        int hr = VariantClear((tagVARIANT*)a);
        if (hr < 0)
            ThrowOnHResult(hr);
    }

    /// <summary>
    /// The one HRESULT compared here is routed to AfxThrowMemoryException; every other code goes to
    /// AfxThrowOleException.
    /// </summary>
    internal static void ThrowOnHResult(int hr) {
        if (hr == -2147024882)
            AfxThrowMemoryException();
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// The first 16-bit field of a VARIANT is its type tag, and zeroing it marks the variant empty
    /// so gtn does not treat leftover bytes as an existing value before storing lpszSrc.
    /// </summary>
    internal static unsafe ATL.CComVariant* SetVariantString(ATL.CComVariant* a, char* lpszSrc) {
        *(short*)a = 0;
        gtn(a, lpszSrc);
        return a;
    }

    /// <summary>
    /// ClearVariantChecked hands the HRESULT back to the caller, while ClearVariantQuiet discards
    /// it; neither throws, unlike ClearVariant.
    /// </summary>
    internal static unsafe int ClearVariantChecked(ATL.CComVariant* a) => VariantClear((tagVARIANT*)a);
    internal static unsafe void ClearVariantQuiet(ATL.CComVariant* a) => VariantClear((tagVARIANT*)a);
    internal static unsafe GcDbObjectId* ResetObjectId(GcDbObjectId* a) {
        *(long*)a = 0L;
        return a;
    }

    /// <summary>
    /// The block table iterator is passed to gtt as a symbol table iterator, which opens the
    /// current record into pRecord with the requested mode and erased-record flag.
    /// </summary>
    internal static unsafe Dalvivo.ErrorStatus OpenBlockRecord(GcDbBlockTableIterator* a, GcDbBlockTableRecord** pRecord, GcDb.OpenMode openMode, [MarshalAs(UnmanagedType.U1)] bool openErasedRec) => gtt((GcDbSymbolTableIterator*)a, pRecord, openMode, openErasedRec);
    internal static unsafe Dalvivo.ErrorStatus OpenBlockTable(GcDbDatabase* a, GcDbBlockTable** pTable, GcDb.OpenMode mode) => jnf(a, pTable, mode);
    /// <summary>
    /// gvk tears down the container's contents in every case; when bit 0 of A_0 is set, the 16-byte
    /// block itself is also released with delete, otherwise the memory is left to its owner.
    /// </summary>
    internal static unsafe void* DeleteVectorBase(std.NativeWindowMap* a, uint A_0) {
        gvk((std.ListNodePtr*)a, (std.AllocatorRef*)a);
        if ((A_0 & 1U) != 0U)
            delete((void*)a, 16uL);
        return (void*)a;
    }

    internal static unsafe void DestroyVectorBase(std.NativeWindowMap* a) => gvk((std.ListNodePtr*)a, (std.AllocatorRef*)a);
    /// <summary>
    /// An iterator is a single node pointer, and the stored value sits 32 bytes into the node, past
    /// the node's link fields.
    /// </summary>
    internal static unsafe std.ValuePtr* GetIteratorPointer(std.IteratorBase* a) => (std.ValuePtr*)(*(long*)a + 32L);
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(std.IteratorRef* a, std.IteratorRef* _Right) => *(long*)a != *(long*)_Right;
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEqual(std.IteratorRef* a, std.IteratorRef* _Right) => *(long*)a == *(long*)_Right;
    /// <summary>
    /// gvj looks up _Keyval in the container, and the resulting node pointer becomes the iterator's
    /// only field.
    /// </summary>
    internal static unsafe std.IteratorBase* MakeIteratorFromKey(std.ContainerProxy* a, std.IteratorBase* b, GcApDocWindow** _Keyval) {
        *(long*)b = (long)gvj(a, _Keyval);
        return b;
    }

    internal static unsafe std.IteratorBase* CopyIterator(std.ContainerProxy* a, std.IteratorBase* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static unsafe void DestroyContainerProxy(std.ContainerProxy* a) {
        gvk((std.ListNodePtr*)a, (std.AllocatorRef*)a);
    }

    /// <summary>
    /// The slot holds a GCHandle as a 64-bit value, and its Target is cast back to the collection;
    /// a slot holding a handle to another type fails the cast.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.ApplicationServices.DocumentWindowCollection GetDocWindowCollection(DocWindowCollectionHandle* A_0) => (Solvania.Renvevel.ApplicationServices.DocumentWindowCollection)GCHandle.FromIntPtr(new IntPtr(*(long*)A_0)).Target;
    /// <summary>
    /// Retargets the existing handle in place, so no new handle is allocated and the slot's value
    /// does not change.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe DocWindowCollectionHandle* SetDocWindowCollection(DocWindowCollectionHandle* A_0, Solvania.Renvevel.ApplicationServices.DocumentWindowCollection t)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)A_0));
        handle.Target = t;
        return A_0;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so a later free or lookup sees zero rather than a
    /// released handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDocWindowCollectionHandle(DocWindowCollectionHandle* A_0)
    {
        GCHandle.FromIntPtr(new IntPtr(*(long*)A_0)).Free();
        *(long*)A_0 = 0L;
    }

    /// <summary>
    /// GCHandle.Alloc keeps the collection reachable while native code holds only the slot's 64-bit
    /// value, until FreeDocWindowCollectionHandle releases it.
    /// </summary>
    internal static unsafe DocWindowCollectionHandle* AllocDocWindowCollectionHandle(DocWindowCollectionHandle* A_0, Solvania.Renvevel.ApplicationServices.DocumentWindowCollection t)
    {
        IntPtr intPtr = (nint)GCHandle.Alloc((object)t);
        *(long*)A_0 = (long)intPtr.ToPointer();
        return A_0;
    }

    /// <summary>
    /// Resolves the handle stored in the slot and casts its Target to a DocumentWindow.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.Windows.DocumentWindow GetDocumentWindow(DocWindowHandle* A_0) => (Solvania.Renvevel.Windows.DocumentWindow)GCHandle.FromIntPtr(new IntPtr(*(long*)A_0)).Target;

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeDocumentWindowHandle(DocWindowHandle* A_0)
    {
        GCHandle.FromIntPtr(new IntPtr(*(long*)A_0)).Free();
        *(long*)A_0 = 0L;
    }

    /// <summary>
    /// These iterator initializers store only the node pointer; the list pointer argument is
    /// ignored.
    /// </summary>
    internal static unsafe std.IteratorBase* InitIteratorFromNode(std.IteratorBase* a, std.NodePtr* A_0, std.ListNodePtr* A_1)
    {
        *(long*)a = (long)A_0;
        return a;
    }

    internal static unsafe std.IteratorRef* InitIteratorRefFromNode(std.IteratorRef* a, std.NodePtr* A_0, std.ListNodePtr* A_1)
    {
        *(long*)a = (long)A_0;
        return a;
    }

    internal static unsafe std.ValuePtr* PassValuePtr(std.ValuePtr* _Val) => _Val;
    internal static unsafe std.ValuePtr* GetValuePtr(std.IteratorBase* a) => (std.ValuePtr*)(*(long*)a + 32L);
    internal static unsafe std.ListIterator* InitListIteratorFromNode(std.ListIterator* a, std.NodePtr* _Pnode, std.ListNodePtr* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal static unsafe std.ListNodePtr* AsListNodePtr(std.ContainerProxy* a)
    {
        return (std.ListNodePtr*)a;
    }

    internal static unsafe std.AllocatorRef* AsAllocatorRef(std.ContainerProxy* a)
    {
        return (std.AllocatorRef*)a;
    }

    internal static unsafe std.ValuePtr* GetRefValuePtr(std.IteratorRef* a) => (std.ValuePtr*)(*(long*)a + 32L);
    internal static unsafe std.AllocatorRef* AsAllocatorRefFromHolder(std.AllocatorHolder* a)
    {
        return (std.AllocatorRef*)a;
    }

    /// <summary>
    /// The proxy's first field is replaced by what gvo returns for the same memory viewed as an
    /// allocator reference.
    /// </summary>
    internal static unsafe void ResetContainerProxy(std.ContainerProxy* a)
    {
        *(long*)a = (long)gvo((std.AllocatorRef*)a);
    }

    internal static unsafe std.ValuePtr* PassValuePtrAgain(std.ValuePtr* _Val) => _Val;
    internal static unsafe std.ListNodePtr* PassListNodePtr(std.ListNodePtr* _Val) => _Val;
    internal static unsafe std.IteratorCopy* CopyIteratorToCopy(std.IteratorBase* a, std.IteratorCopy* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static unsafe std.ListNodePtr* ToListNodePtr(std.ContainerProxy* a)
    {
        return (std.ListNodePtr*)a;
    }

    internal static unsafe std.NodePtr* AllocNodes(std.AllocatorRef* a, ulong _Count)
    {
        if (_Count > 384307168202282325uL)
            gmu();
        ulong num = _Count * 48uL;
        void* p = num >= 4096uL ? gmv(num) : num != 0uL ? @new(num) : null;
        return (std.NodePtr*)p;
    }

    /// <summary>
    /// Pins the window behind a new GCHandle and writes the handle's value into the slot, which
    /// FreeDocumentWindowHandle later frees and zeroes.
    /// </summary>
    internal static unsafe DocWindowHandle* AllocDocWindowHandle(DocWindowHandle* a, Solvania.Renvevel.Windows.DocumentWindow t)
    {
        IntPtr intPtr = (nint)GCHandle.Alloc((object)t);
        *(long*)a = (long)intPtr.ToPointer();
        return a;
    }

    internal static unsafe std.IteratorCopy* InitCopyFromNode(std.IteratorCopy* a, std.NodePtr* A_0, std.ListNodePtr* A_1)
    {
        *(long*)a = (long)A_0;
        return a;
    }

    internal static unsafe void DeallocNode(std.ListNodePtr* a, std.NodePtr* _Ptr)
    {
    }

    internal static unsafe GcApDocWindow** PassDocWindowPtrPtr(GcApDocWindow** _Arg) => _Arg;
    internal static unsafe Solvania.Renvevel.Windows.DocumentWindow* PassDocWindowPtr(Solvania.Renvevel.Windows.DocumentWindow* _Arg) => _Arg;
    internal static unsafe std.ValueHolder* PassValueHolder(std.ValueHolder* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The 48 bytes passed to delete match the per-node size that AllocNodes multiplies by.
    /// </summary>
    internal static unsafe void DeallocateNodes(std.AllocatorRef* _Al, std.NodePtr* _Ptr)
    {
        delete((void*)_Ptr, 48uL);
    }

    internal static unsafe std.DocWindowPtrWrapper* PassDocWindowWrapper(std.DocWindowPtrWrapper* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignNodePtr(std.NodePtr** _Obj, std.NodePtr** a)
    {
        *(long*)_Obj = *(long*)a;
    }

    internal static unsafe std.ListNodePtr* PassListNodePtrAgain(std.ListNodePtr* _Val) => _Val;
    internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        sbyte a = *_Left;
        *_Left = *_Right;
        *_Right = a;
    }

    /// <summary>
    /// Orders document windows by comparing their addresses as unsigned 64-bit values, so the
    /// ordering follows memory addresses and not any window property.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessDocWindowPtr(std.DocWindowPtrWrapper* a, GcApDocWindow** _Left, GcApDocWindow** _Right)
    {
        return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
    }

    internal static unsafe std.DocWindowPtrWrapper* CastToDocWrapper(std.ContainerProxy* a)
    {
        return (std.DocWindowPtrWrapper*)a;
    }

    internal static unsafe std.AllocatorRef* PassAllocatorRef(std.AllocatorRef* a) => a;
    internal static unsafe std.DocWindowPtrWrapper* CastNodeHolderToWrapper(std.NodeHolder* a)
    {
        return (std.DocWindowPtrWrapper*)a;
    }

    internal static unsafe GcApDocWindow** CastToDocWindowPtrPtr(std.ValuePtr* _Val)
    {
        return (GcApDocWindow**)_Val;
    }

    /// <summary>
    /// Swaps in the new node pointer and returns the old one, so the caller takes over whatever the
    /// slot held before.
    /// </summary>
    internal static unsafe std.NodePtr* ExchangeNodePtr(std.NodePtr** _Val, std.NodePtr** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.NodePtr*)num;
    }

    internal static unsafe void NoOpNodePtr(std.NodePtr** _Obj)
    {
    }

    internal static unsafe std.NodePtr** PassNodePtrPtr(std.NodePtr** _Val)
    {
        return _Val;
    }

    internal static unsafe std.NodePtr** PassNodePtrPtrAgain(std.NodePtr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* PassBytePtr(sbyte* _Arg) => _Arg;
    internal static unsafe GcApDocWindow** CastToDocWindowPtrPtrAlt(std.ValueHolder* _Val) => (GcApDocWindow**)_Val;
    internal static unsafe void DestroyMapBase(std.MapBase* a)
    {
        gxm((std.NativeBlock16C*)a);
    }

    /// <summary>
    /// Returns the same count bound that AllocNodes checks, so callers can test a size before
    /// allocating.
    /// </summary>
    internal static unsafe ulong GetMaxElementCount(std.ContainerProxy* a)
    {
        return 384307168202282325uL;
    }

    internal static unsafe std.AllocatorRef* ToAllocatorRef(std.ContainerProxy* a) => (std.AllocatorRef*)a;

    internal static unsafe ulong GetMaxElementCountFor(std.AllocatorRef* A_0)
    {
        return 384307168202282325uL;
    }

    internal static unsafe std.AllocatorRef* ToAllocatorRefFromHolder(std.AllocatorHolder* a)
    {
        return (std.AllocatorRef*)a;
    }

    internal static unsafe std.IteratorBase* PassIteratorBase(std.IteratorBase* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.NodePtr* ExchangeNodePtrFromVoid(std.NodePtr** _Val, void** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.NodePtr*)num;
    }

    internal static unsafe std.NodePtr** PassNodePtrPtrThird(std.NodePtr** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignNodePtrFromPtr(std.NodePtr** _Obj, std.NodePtr** a)
    {
        *(long*)_Obj = *(long*)a;
    }

    internal static unsafe std.NodePtr** PassNodePtrPtrFourth(std.NodePtr** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates a fresh GCHandle to the same window instead of copying the handle value, so each
    /// slot owns its own handle and freeing one leaves the other valid.
    /// </summary>
    [SpecialName]
    internal static unsafe DocWindowHandle* AssignDocWindowHandle(DocWindowHandle* a, DocWindowHandle* r)
    {
        IntPtr intPtr = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
        *(long*)a = (long)intPtr.ToPointer();
        return a;
    }

    internal static unsafe GcApDocWindow** PassDocWindowPtrPtrAgain(GcApDocWindow** _Arg) => _Arg;
    internal static unsafe DocWindowHandle* PassDocWindowHandle(DocWindowHandle* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Always returns null, with no container tracked behind the iterator.
    /// </summary>
    internal static unsafe std._Container_base0* GetNullContainerBase(std._Iterator_base0* a)
    {
        return null;
    }

    /// <summary>
    /// jnq tears down the iterator; when bit 0 of A_0 is set, its 8-byte block is also released.
    /// </summary>
    internal static unsafe void* DeleteDocWindowIterator(GcApDocWindowIterator* a, uint A_0)
    {
        jnq(a);
        if ((A_0 & 1U) != 0U)
            delete((void*)a, 8uL);
        return (void*)a;
    }

    /// <summary>
    /// The first field points at a packed array of 8-byte object ids, so index 3 yields the base
    /// pointer plus 24.
    /// </summary>
    internal static unsafe GcDbObjectId* GetObjectIdAt(OpaqueBlockO* a, int index)
    {
        return (GcDbObjectId*)(index * 8L + *(long*)a);
    }

    internal static unsafe GcDbObjectId* PassObjectId(GcDbObjectId* _Arg) => _Arg;
    /// <summary>
    /// Returns _Left when the values are equal, so a tie keeps the left pointer.
    /// </summary>
    internal static unsafe int* MaxIntPtr(
      int* _Left,
      int* _Right)
    {
        return *_Left >= *_Right ? _Left : _Right;
    }

    internal static unsafe GcDbObjectId* CopyObjectId(
      GcDbObjectId* a,
      GcDbObjectId* A_0)
    {
        *(long*)a = *(long*)A_0;
        return a;
    }

    internal static unsafe long GetObjectIdValue(GcDbObjectId* a) => *(long*)a;
    internal static unsafe GcDbObjectId* AssignObjectIdStub(
      GcDbObjectId* a,
      GcDbStub* A_0)
    {
        *(long*)a = (long)A_0;
        return a;
    }

    internal static unsafe void CopyObjectIdsStub(
      [MarshalAs(UnmanagedType.U1)] bool bSameBuffer,
      GcDbObjectId* pDest,
      int nBufLen,
      GcDbObjectId* pSource,
      int nCount)
    {
    }

    /// <summary>
    /// A zero _SourceSize returns 0 before any pointer checks, so null pointers are accepted for
    /// empty copies. A null pointer sets errno to 22 and a destination smaller than the source sets
    /// it to 34, each after _invalid_parameter_noinfo and returned; only when all checks pass does
    /// memmove run, which tolerates overlapping ranges.
    /// </summary>
    internal static unsafe int SafeMemmove(
      void* _Destination,
      ulong _DestinationSize,
      void* _Source,
      ulong _SourceSize)
    {
        if (_SourceSize == 0L)
            return 0;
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
    /// Returning early for a zero or negative count keeps a negative int from being cast to a huge
    /// ulong size. Counts become byte sizes at 8 bytes per id, so 5 ids are 40 bytes; copies within
    /// one buffer go through SafeMemmove, and copies between buffers go to gyw.
    /// </summary>
    internal static unsafe void CopyObjectIdArray(
      GcDbObjectId* pDest,
      int nBufLen,
      GcDbObjectId* pSource,
      int nCount,
      [MarshalAs(UnmanagedType.U1)] bool bSameBuffer)
    {
        if (nCount <= 0)
            return;
        if (bSameBuffer)
            SafeMemmove((void*)pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
        else
            gyw((void*)pDest, (ulong)nBufLen * 8uL, (void*)pSource, (ulong)nCount * 8uL);
    }

    /// <summary>
    /// jqr tears down the settings object; bit 0 of A_0 additionally releases its 8-byte block.
    /// </summary>
    internal static unsafe void* DeleteInplaceSettings(
      GcEdInplaceTextEditorSettings* a,
      uint A_0)
    {
        jqr(a);
        if ((A_0 & 1U) != 0U)
            delete((void*)a, 8uL);
        return (void*)a;
    }

    /// <summary>
    /// Returns the GCHandle's Target as a plain object, leaving the handle allocated.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe object GetManagedObject(ManagedHandle* A_0) => GCHandle.FromIntPtr(new IntPtr(*(long*)A_0)).Target;
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeManagedObject(ManagedHandle* A_0)
    {
        GCHandle.FromIntPtr(new IntPtr(*(long*)A_0)).Free();
        *(long*)A_0 = 0L;
    }

    /// <summary>
    /// The block's first field is the array base, and the slot for _Pos is that base plus _Pos
    /// times 8, with no bounds check.
    /// </summary>
    internal static unsafe Solvania.Renvevel.ApplicationServices.CExtTabChildDialog** GetDialogSlot(
      std.NativeBlock24B* A_0,
      ulong _Pos)
    {
        return (Solvania.Renvevel.ApplicationServices.CExtTabChildDialog**)((long)(_Pos * 8uL) + *(long*)A_0);
    }

    internal static unsafe void ClearDialogSlots(
      std.NativeBlock24B* A_0)
    {
        gzq(A_0);
    }

    internal static unsafe ManagedHandle* GetObjectSlot(
      std.NativeBlock24C* A_0,
      ulong _Pos)
    {
        return (ManagedHandle*)((long)(_Pos * 8uL) + *(long*)A_0);
    }

    internal static unsafe void ClearObjectSlots(
      std.NativeBlock24C* A_0)
    {
        gzs(A_0);
    }

    internal static unsafe std.DialogAllocator* AsDialogBase(std.NativeBlock24B* A_0) => (std.DialogAllocator*)A_0;
    internal static unsafe std.ObjectAllocator* AsObjectBase(
      std.NativeBlock24C* A_0)
    {
        return (std.ObjectAllocator*)A_0;
    }

    internal static unsafe std.DialogAllocator* AsDialogAllocator(std.NativeBlock24B2* A_0) => (std.DialogAllocator*)A_0;
    internal static unsafe std.ObjectAllocator* AsObjectAllocator(
      std.NativeBlock24C2* A_0)
    {
        return (std.ObjectAllocator*)A_0;
    }

    internal static unsafe ManagedHandle* PassManagedHandle(
      ManagedHandle* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Frees the GCHandle held in the slot and zeroes it, while the slot's own memory stays with
    /// the container.
    /// </summary>
    internal static unsafe void ReleaseManagedHandle(
      std.ObjectAllocator* __unnamed000,
      ManagedHandle* _Ptr)
    {
        FreeManagedObject(_Ptr);
    }

    internal static unsafe void NoOpDialogRange(
      Solvania.Renvevel.ApplicationServices.CExtTabChildDialog** _First,
      Solvania.Renvevel.ApplicationServices.CExtTabChildDialog** _Last,
      std.DialogAllocator* _Al)
    {
    }

    /// <summary>
    /// The handle is freed before the optional 8-byte delete, so the Target is released even when
    /// the memory is not.
    /// </summary>
    internal static unsafe void* DeleteManagedHandle(
      ManagedHandle* a,
      uint A_0)
    {
        FreeManagedObject(a);
        if ((A_0 & 1U) != 0U)
            delete((void*)a, 8uL);
        return (void*)a;
    }

    internal static unsafe std.DialogAllocator* PassDialogAllocator(std.DialogAllocator* a) => a;
    internal static unsafe std.ObjectAllocator* PassObjectAllocator(std.ObjectAllocator* a) => a;
    /// <summary>
    /// Like AssignDocWindowHandle, it allocates a new handle to r's Target so the two slots can be
    /// freed independently.
    /// </summary>
    [SpecialName]
    internal static unsafe ManagedHandle* AssignManagedHandle(ManagedHandle* a, ManagedHandle* r)
    {
        IntPtr intPtr = (nint)GCHandle.Alloc(GCHandle.FromIntPtr(new IntPtr(*(long*)r)).Target);
        *(long*)a = (long)intPtr.ToPointer();
        return a;
    }

    internal static unsafe void NoOpContainerBase(
      std._Container_base0* A_0,
      std._Fake_allocator* A_1)
    {
    }

    /// <summary>
    /// Hands the camera pointer to the caller and zeroes the holder, so the holder will not release
    /// it afterwards.
    /// </summary>
    internal static unsafe GcDbCamera* TakeCameraRef(CameraRefHolder* a)
    {
        long num = *(long*)a;
        *(long*)a = 0L;
        return (GcDbCamera*)num;
    }

    /// <summary>
    /// Releases only a non-zero pointer and then zeroes the holder, so calling it again is a no-op.
    /// </summary>
    internal static unsafe void ReleaseCameraRef(CameraRefHolder* a)
    {
        ulong ptr = (ulong)(*(long*)a);
        if (ptr == 0L)
            return;
        gcrxRelease(ptr);
        *(long*)a = 0L;
    }

    internal static unsafe void ReleaseCameraRefSafe(CameraRefHolder* a)
    {
        ulong ptr = (ulong)(*(long*)a);
        if (ptr == 0L)
            return;
        gcrxRelease(ptr);
        *(long*)a = 0L;
    }

    /// <summary>
    /// jlp stores the camera into the holder; no reference is added here, unlike
    /// AssignComReference.
    /// </summary>
    internal static unsafe CameraRefHolder* SetCameraRef(
      CameraRefHolder* a,
      GcDbCamera* pObject,
      GcRxObjMod __unnamed001)
    {
        jlp((GcBaseObjectPtr*)a, (GcRxObject*)pObject);
        return a;
    }

    internal static unsafe std.NativeBlock64* AsPropertyInfoMgrBase(
      EffectivePropertyInfoMgr* a)
    {
        return (std.NativeBlock64*)a;
    }

    internal static unsafe void DisposeStringHolder(std.AbuBase* A_0)
    {
        jmk((GcString*)A_0);
    }

    /// <summary>
    /// The object is passed to jmk as a GcString at its start address; bit 0 of A_0 also releases
    /// the 104-byte block.
    /// </summary>
    internal static unsafe void* DeleteEffectivePropertyInfo(
      EffectivePropertyInfo* a,
      uint A_0)
    {
        jmk((GcString*)a);
        if ((A_0 & 1U) != 0U)
            delete((void*)a, 104uL);
        return (void*)a;
    }

    internal static unsafe void DisposeEffectivePropertyInfo(
      EffectivePropertyInfo* a)
    {
        jmk((GcString*)a);
    }

    /// <summary>
    /// String list nodes keep their value 16 bytes after the node pointer, unlike the 32-byte
    /// offset used for document window nodes.
    /// </summary>
    internal static unsafe std.AbuBase* GetStringIteratorValue(
      std.StringIterator* a)
    {
        return (std.AbuBase*)(*(long*)a + 16L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualStringRef(
      std.StringIteratorRef* a,
      std.StringIteratorRef* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    internal static unsafe void ClearStringValue(
      std.StringValue* A_0)
    {
        hbs(A_0);
    }

    /// <summary>
    /// hdk fills b from a and _Val, and b is returned so the result can be used directly.
    /// </summary>
    internal static unsafe std.StringCopy* CopyStringHolder(
      std.StringSlot* a,
      std.StringCopy* b,
      std.AbuBase* _Val)
    {
        hdk(a, b, _Val);
        return b;
    }

    internal static unsafe void ClearStringSource(
      std.AbzSource* a)
    {
        hbx(a);
    }

    internal static unsafe std.AbuBase* PassStringHolder(
      std.AbuBase* _Val) => _Val;
    internal static unsafe std.AbuBase* GetStringHolderPtr(
      std.StringIterator* a) => (std.AbuBase*)(*(long*)a + 16L);
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualStringRef(
      std.StringIteratorRef* a,
      std.StringIteratorRef* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    internal static unsafe std.StringIterator* CopyStringSourceToIterator(
      std.AbzSource* a,
      std.StringIterator* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static unsafe std.AcdBase* PassAcdSlot(
      std.AcdBase* a)
    {
        return a;
    }

    /// <summary>
    /// Sets the float to 0 and returns the same slot for chaining.
    /// </summary>
    internal static unsafe std.FloatSlot* ZeroFloatSlot(
      std.FloatSlot* a)
    {
        *(float*)a = 0f;
        return a;
    }

    internal static unsafe std.StringIterator* InitStringIteratorFromNode(
      std.StringIterator* a,
      std.AcbSlot* A_0,
      std.AceSlot* A_1)
    {
        *(long*)a = (long)A_0;
        return a;
    }

    internal static unsafe std.StringIteratorRef* InitStringRefFromNode(
      std.StringIteratorRef* a,
      std.AcbSlot* A_0,
      std.AceSlot* A_1)
    {
        *(long*)a = (long)A_0;
        return a;
    }

    internal static unsafe std.AbuBase* GetStringRefValue(
      std.StringIteratorRef* a)
    {
        return (std.AbuBase*)(*(long*)a + 16L);
    }

    internal static unsafe std.AcfSlot* InitAcfFromNode(
      std.AcfSlot* a,
      std.AcbSlot* _Pnode,
      std.AceSlot* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    internal static unsafe std.AchBase* AsAchSlot(
      std.AchSource* a)
    {
        return (std.AchBase*)a;
    }

    internal static unsafe float* AsFloatPtr(
      std.StringSlot* a)
    {
        return (float*)a;
    }

    internal static unsafe void NoOpAceSlot(
      std.AceSlot* A_0)
    {
    }

    internal static unsafe std.AciAllocator* AsAciSlot(
      std.AbzSource* a)
    {
        return (std.AciAllocator*)a;
    }

    internal static unsafe std.AboSlot* CopyStringSourceToAbo(
      std.AbzSource* a,
      std.AboSlot* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal static unsafe std.AboSlot* InitAboFromNode(
      std.AboSlot* a,
      std.AcbSlot* A_0,
      std.AceSlot* A_1)
    {
        *(long*)a = (long)A_0;
        return a;
    }

    internal static unsafe std.AboSlot* AllocAboSlots(
      std.AchBase* a,
      ulong _Count)
    {
        if (_Count > 2305843009213693951uL)
            gmu();
        ulong num = _Count * 8uL;
        void* p = num >= 4096uL ? gmv(num) : num != 0uL ? @new(num) : null;
        return (std.AboSlot*)p;
    }

    internal static unsafe std.AciAllocator* AsAciSource(
      std.NativeBlock16G* a)
    {
        return (std.AciAllocator*)a;
    }

    internal static unsafe float* AsFloatSlotPtr(
      std.FloatSlot* a)
    {
        return (float*)a;
    }

    internal static unsafe std.AcbSlot* AllocAcbSlots(
      std.AciAllocator* a,
      ulong _Count)
    {
        if (_Count > 256204778801521550uL)
            gmu();
        ulong num = _Count * 72uL;
        void* p = num >= 4096uL ? gmv(num) : num != 0uL ? @new(num) : null;
        return (std.AcbSlot*)p;
    }

    internal static unsafe GcString* PassGcString(
      GcString* _Arg) => _Arg;
    /// <summary>
    /// The hash depends only on the key through jqy; the float slot argument is not read.
    /// </summary>
    internal static unsafe ulong HashGcString(
      std.FloatSlot* a,
      GcString* _Keyval)
    {
        return jqy(_Keyval);
    }

    internal static unsafe std.AboSlot* GetAboFromIterator(
      std.AboSlot** _It)
    {
        return (std.AboSlot*)(*(long*)_It);
    }

    internal static unsafe std.AbuBase* PassGcStringHolder(
      std.AbuBase* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.AbuBase* PassGcStringHolderAgain(
      std.AbuBase* _Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpAboRange(
      std.AboSlot* _First,
      std.AboSlot* _Last)
    {
    }

    internal static unsafe GcString* AsGcString(
      std.AbuBase* _Val)
    {
        return (GcString*)_Val;
    }

    /// <summary>
    /// Releases one 72-byte block, the per-slot size used by AllocAcbSlots.
    /// </summary>
    internal static unsafe void DeallocAcbSlots(
      std.AciAllocator* _Al,
      std.AcbSlot* _Ptr)
    {
        delete((void*)_Ptr, 72uL);
    }

    internal static unsafe std.AceSlot* PassAceSlot(
      std.AceSlot* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the float that e points to into the holder's first field; the tag arguments are not
    /// read.
    /// </summary>
    internal static unsafe std.FloatHolder* InitFloatHolder(
      std.FloatHolder* a,
      std._Zero_then_variadic_args_t __unnamed000,
      std._Zero_then_variadic_args_t* b,
      float* e)
    {
        *(float*)a = *e;
        return a;
    }

    /// <summary>
    /// Applies the same overflow bound as AllocAboSlots and returns the byte size, so 10 slots give
    /// 80 bytes.
    /// </summary>
    internal static ulong GetAboByteSize(
      ulong _Count)
    {
        if (_Count > 2305843009213693951uL)
            gmu();
        return _Count * 8uL;
    }

    internal static unsafe void AssignAcbPtr(
      std.AcbSlot** _Obj,
      std.AcbSlot** a)
    {
        *(long*)_Obj = *(long*)a;
    }

    /// <summary>
    /// Applies AllocAcbSlots' bound and returns count times 72, so 10 slots give 720 bytes.
    /// </summary>
    internal static ulong GetAcbByteSize(
      ulong _Count)
    {
        if (_Count > 256204778801521550uL)
            gmu();
        return _Count * 72uL;
    }

    internal static unsafe void NoOpAcnSlot(
      std.AcnSlot* a)
    {}

}
