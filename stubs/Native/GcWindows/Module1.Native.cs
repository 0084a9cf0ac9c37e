// Stand-in for the CAD's native helpers that GcWindows' Module1 calls by their obfuscated or renamed
// names: the string, container, smart-pointer and object-open helpers of the native libraries, the
// MFC base-class calls of the palette and control-site classes, and the native runtime classes. The
// stand-in host holds no native objects: releases and destructions have nothing to free, opens
// answer eNullObjectPointer, queries answer none; only the command line's completion list is real:
// its calls count its items, hand one on, and free the list with its items (see Shell.cs).
using System;
using Dalvivo;

internal partial class Module1
{
    // The module object that gcrxCreateModuleObject hands to the host, made once by hhw.
    internal static unsafe GcRxModule* cwh;

    static readonly IntPtr s_moduleObject = System.Runtime.InteropServices.Marshal.AllocHGlobal(64);

    /// <summary>Makes the module object for the module instance handle.</summary>
    internal static unsafe void* hhw(long hModule)
    {
        Trace("module object created for instance handle " + hModule);
        return s_moduleObject.ToPointer();
    }

    /// <summary>The two services the module registers at start (161 and 160).</summary>
    internal static unsafe void* hve() => s_moduleObject.ToPointer();
    internal static unsafe void* hrx() => s_moduleObject.ToPointer();

    // Runtime classes and class tests.
    internal static unsafe GcRxClass* jmm() => null;
    internal static unsafe GcRxClass* jrj() => null;
    internal static unsafe GcRxClass* jrl() => null;
    internal static unsafe GcRxClass* GetDynamicObjectClass() => null;
    internal static unsafe CRuntimeClass* GetPaletteRuntimeClass() => null;
    internal static unsafe bool jmn(GcRxObject* obj, GcRxClass* cls) => false;
    internal static unsafe bool IsKindOfClass(GcRxObject* obj, GcRxClass* cls) => false;
    internal static unsafe int IsKindOfClass(CObject* obj, CRuntimeClass* cls) => 0;
    internal static unsafe CHcSystem* jmo() => null;
    internal static unsafe GcRxValueType* juh() => null;
    internal static unsafe GcRxValueType* jug() => null;
    internal static unsafe bool jsg(GcRxValue* value, GcRxValueType* type) => false;

    // Strings.
    internal static unsafe void jmk(GcString* text) { }
    internal static unsafe void DestroyString(GcString* text) { }
    internal static unsafe char* jlv(ATL.ComVariantSource* source) => null;
    internal static unsafe char* GetVariantString(ATL.ComVariantSource* source) => null;
    internal static unsafe void jlu(GcString* text, char* value) { }
    internal static unsafe GcString* AssignStringFromBuffer(GcString* text, char* value) => text;
    internal static unsafe OpaqueBlockAc* SetStringAtIndex(OpaqueBlockAc* strings, int index, GcString* value) => strings;
    internal static unsafe bool jqw(GcString* left, GcString* right) => false;
    internal static unsafe ulong jqy(GcString* key) => 0;
    internal static uint jqx(ulong value)
    {
        uint bits = 0;
        for (ulong v = value; v > 1; v >>= 1)
            bits++;
        return bits;
    }
    internal static unsafe void gtn(ATL.CComVariant* variant, char* text) { }
    /// <summary>
    /// This stub gives null, unlike MFC's AfxGetStringManager, which returns the string manager
    /// that CString objects allocate their buffers through.
    /// </summary>
    internal static unsafe ATL.IAtlStringMgr* AfxGetStringManager() => null;
    internal static void hbj(ulong pointer) { }
    internal static unsafe void hbs(std.StringValue* value) { }
    internal static unsafe void hbx(std.AbzSource* source) { }
    internal static unsafe void hdk(std.StringSlot* slot, std.StringCopy* copy, std.AbuBase* value) { }
    internal static void hla(ulong bstrData) { }
    internal static unsafe void hkx(_bstr_t.Data_t* data) { }
    internal static unsafe _bstr_t.Data_t* hkh(_bstr_t.Data_t* data, char* bstr, bool copy) => data;
    internal static unsafe int hkm(_bstr_t* left, _bstr_t* right) => 0;

    // Containers.
    internal static unsafe void gvk(std.ListNodePtr* head, std.AllocatorRef* allocator) { }
    internal static unsafe void* gvo(std.AllocatorRef* allocator) => null;
    internal static unsafe void* gvj(std.ContainerProxy* map, GcApDocWindow** key) => null;
    internal static unsafe void gxm(std.NativeBlock16C* map) { }
    internal static unsafe void gzq(std.NativeBlock24B* slots) { }
    internal static unsafe void gzs(std.NativeBlock24C* slots) { }
    internal static unsafe void gyo(OpaqueBlockO* block, int value) { }
    internal static unsafe ListNode* BuildListNode(NodeAllocator* allocator, ListNode* next, NodeValue* value) => null;
    internal static unsafe void* CreateListHead(std.ListAllocator* allocator) => null;
    internal static unsafe void FreeAllNodes(std.ListNodeHead* head, std.ListAllocator* allocator) { }
    internal static unsafe void* LowerBoundNode(std.ObjectIdList* list, GcDbObjectId* key) => null;
    internal static unsafe bool ObjectIdLessThan(GcDbObjectId* left, GcDbObjectId* right) => false;
    internal static unsafe void ClearNativeBlock(std.NativeBlock16B* block) { }
    internal static unsafe void DestroyVectorRange(std.NativeVectorBase* vector, long first) { }

    // Smart pointers and native objects.
    internal static unsafe void jlp(GcBaseObjectPtr* slot, GcRxObject* obj) { }
    internal static unsafe void jmp(GcRxObject* obj) { }
    internal static unsafe void jrd(GcRxExtendModule* module) { }
    internal static unsafe void jrp(void* pointer) { }
    internal static unsafe void ReleaseBaseObjectPtr(GcBaseObjectPtr* slot) { }
    internal static unsafe GcRxObject* DetachObjectPointer(GcBaseObjectPtr* slot) => null;
    internal static unsafe void AttachObjectHandle(ObjectHandle* handle, GcRxObject* obj) { }
    internal static unsafe void ReleaseAtlRawHandle(ATL.AtlRawHandle* handle) { }
    internal static unsafe void hpd(GcRxValue* value, GcRxValue* source, bool realloc) { }
    internal static unsafe int hiy(XmlNodePtr* slot, IUnknown* unknown) => 0;
    internal static unsafe int hja(XmlElementPtr* slot, IUnknown* unknown) => 0;
    internal static unsafe void DestroyDynamicObject(GcDiDynamicObject* item) { }
    internal static unsafe void DestructAutoCompleteList(GcApAutoCompleteList* list) { }
    internal static unsafe void DestructAutoCorrectList(GcApAutoCorrectList* list) { }
    internal static unsafe void DestructPlotProperty(GcDMMEPlotProperty* property) { }
    internal static unsafe void DestructXmlAttribute(GcDMMXMLAttribute* attribute) { }
    internal static unsafe void jnq(GcApDocWindowIterator* iterator) { }
    internal static unsafe void jqr(GcEdInplaceTextEditorSettings* settings) { }
    internal static unsafe void* kbm(GcApDocWindow* docWindow) => null;

    // Opening database objects: the stand-in holds none.
    internal static unsafe ErrorStatus jnf(GcDbDatabase* database, GcDbBlockTable** table, GcDb.OpenMode mode) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus gtt(GcDbSymbolTableIterator* iterator, GcDbBlockTableRecord** record, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus GetLayerTable(GcDbDatabase* database, GcDbLayerTable** table, GcDb.OpenMode mode) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus GetSymbolTableRecord(GcDbSymbolTable* table, char* name, GcDbLayerTableRecord** record, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus hml(HandleRecordN* handle, GcDbObjectId id, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus hmr(HandleRecordI* handle, GcDbObjectId id, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus OpenEntityPointer(HandleRecordO* handle, GcDbObjectId id, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus OpenLayerRecordPointer(HandleRecordL* handle, GcDbObjectId id, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus OpenViewportObjectPointer(HandleRecordP* handle, GcDbObjectId id, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus OpenViewportTableRecordPointer(HandleRecordQ* handle, GcDbObjectId id, GcDb.OpenMode mode, bool openErased) => ErrorStatus.eNullObjectPointer;
    internal static unsafe ErrorStatus gcdbOpenObject(GcDbObject** obj, GcDbObjectId id, GcDb.OpenMode mode, bool openErased, int flags) => ErrorStatus.eNullObjectPointer;
    internal static unsafe void gcutDelBuffer(void** buffer) { }
    internal static unsafe void hmm(HandleRecordN* handle) { }
    internal static unsafe void hmp(HandleRecordM* handle) { }
    internal static unsafe void hms(HandleRecordI* handle) { }
    internal static unsafe void CloseEntityPointer(HandleRecordO* handle) { }
    internal static unsafe void CloseLayerRecordPointer(HandleRecordL* handle) { }
    internal static unsafe void CloseTableRecordPointer(HandleRecordK* handle) { }
    internal static unsafe void CloseViewportObjectPointer(HandleRecordP* handle) { }
    internal static unsafe void CloseViewportTableRecordPointer(HandleRecordQ* handle) { }

    // MFC base classes of the palettes, the palette sets and the WinForms control site (the palette
    // sets' and palettes' creation is in Palettes.cs).
    internal static unsafe AFX_MSGMAP* GetBaseMessageMap() => null;
    internal static unsafe AFX_MSGMAP* GetBasePaletteMessageMap() => null;
    internal static unsafe AFX_MSGMAP* GetBaseWinformPaletteMessageMap() => null;
    internal static unsafe AFX_MSGMAP* GetBaseWpfPaletteMessageMap() => null;
    internal static unsafe void DestroyBasePalette(CGdUiPalette* palette) { }
    internal static unsafe void DestroyBaseWindow(CWnd* window) { }
    internal static unsafe void OnBaseSetFocus(CWnd* window, CWnd* oldWindow) { }
    internal static unsafe long CallDefaultWindowProc(CWnd* window) => 0;
    internal static unsafe void WindowDefaultOnShow(CWnd* window) { }
    internal static unsafe int PaletteSetBaseQueryInterface(CGdUiPaletteSet* paletteSet, IUnknown* unknown) => 0;
    internal static unsafe int PaletteSetBaseAttachInterface(CGdUiPaletteSet* paletteSet, IUnknown* unknown) => 0;
    internal static unsafe int PaletteSetBasePaint(CGdUiPaletteSet* paletteSet, CDC* dc) => 0;
    internal static unsafe CGdUiPalette* GetActivePalette(CGdUiPaletteSet* paletteSet) => null;
    internal static unsafe int TrackPaletteSetMenuCore(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet, CMenu* menu, int hitFlag, int rightClickTab) => 0;
    internal static unsafe void DockControlBarReset(CGdUiDockControlBar* dockBar) { }
    internal static unsafe void jru(CWnd* window) { }
    internal static unsafe System.Windows.Forms.Control GetHostedControl(Solvania.Renvevel.Windows.CWinFormsControlSite* site) => null;
    internal static unsafe int DoBaseControlVerb(COleControlSite* site, int verb, tagMSG* message) => 0;
    internal static unsafe void GetBaseControlProperty(COleControlSite* site, int dispId, ushort vtProp, void* value) { }
    internal static unsafe uint GetBaseControlStyle(COleControlSite* site) => 0;

    // The native lists and items the command line binds to: the completion lists are Shell.cs's, the
    // stand-in holds no corrections.
    internal static void jxp() { }
    internal static unsafe int jxd(GcApCommandLineItem* item) => 0;
    internal static unsafe void jwf(GcApAutoCompleteList* list) => FreeCompletionList(list);
    internal static unsafe GcApCommandLineItem* jwe(GcApAutoCompleteList* list, int index) => (GcApCommandLineItem*)CompletionItems(list)[index].ToPointer();
    internal static unsafe int jwd(GcApAutoCompleteList* list) => CompletionItems(list).Count;
    internal static unsafe void jwl(GcApAutoCorrectList* list) { }
    internal static unsafe GcApCommandLineItem* jwk(GcApAutoCorrectList* list, int index) => null;
    internal static unsafe bool jwj(GcApAutoCorrectList* list) => false;
    internal static unsafe int jwi(GcApAutoCorrectList* list) => 0;

    // Native data items and their collections.
    internal static unsafe void jym(GcDiDynamicObject* item, GcRxValue* value) { }
    internal static unsafe bool jyq(GcRxPropertyBase* property, GcRxObject* rxObject) => true;
    internal static unsafe GcDiDynamicObject* jyw(GcDiObservableEnumCollection* collection) => null;
    internal static unsafe void jyv(GcDiObservableEnumCollection* collection, GcDiDynamicObject* item) { }

    // Called by Module1.ShellBridgeAndRuntime.cs (the ATL, MFC and runtime-class helpers; the status bar's are in StatusBar.cs).
    internal static unsafe void gcrxAddRef(GcRxObject* rxObject) { }
    internal static unsafe void ResizeWideStringArray(OpaqueBlockG* array, int length) { }
    internal static unsafe void ResizePlotPropertyArray(OpaqueBlockF* array, int length) { }
    internal static unsafe void CopyOpaqueBlockH(OpaqueBlockH* target, OpaqueBlockH* source) { }
    internal static unsafe int InitializeCriticalSectionNative(_RTL_CRITICAL_SECTION* section, uint spinCount, uint flags) => 1;
    internal static unsafe uint ReadArchive(CArchive* archive, void* buffer, uint count) => 0;
    /// <summary>
    /// This stub throws System.IO.EndOfStreamException whatever the cause and file name are, unlike
    /// MFC's AfxThrowArchiveException, which throws a CArchiveException that carries both.
    /// </summary>
    internal static unsafe void AfxThrowArchiveException(int cause, char* fileName) => throw new System.IO.EndOfStreamException();
    /// <summary>
    /// Both _atexit_m overloads in this stub drop the callback, so it never runs when the process
    /// exits. The C runtime's _atexit_m instead registers it to run at managed process exit.
    /// </summary>
    internal static void _atexit_m(IntPtr callback) { }
    internal static unsafe void _atexit_m(delegate*<void> callback) { }
    internal static void OnAtExit() { }
    internal static void InitializeStringManager() { }
    internal static void InitializeImageStaticsFirst() { }
    internal static void InitializeImageStaticsSecond() { }
    internal static unsafe void StartGdiPlus(ATL.CImage.CInitGDIPlus* gdiPlus) { }
    internal static unsafe bool IsKindOf(GcRxObject* obj, GcRxClass* cls) => false;
    internal static unsafe GcRxClass* GetDimensionClassDesc() => null;
    internal static unsafe void FreeMemory(void* block) => delete(block);
    internal static unsafe void CopyXmlAttribute(GcDMMXMLAttribute* target, GcDMMXMLAttribute* source) { }
    internal static unsafe void SetBaseObjectPtr(GcBaseObjectPtr* slot, GcRxObject* obj) { }
    internal static unsafe void RefreshDatabaseReference(GcDbDatabasePtr* slot, GcDbDatabase* database) { }
    internal static unsafe void ResetStdStorage(ArmBuffer* buffer, NodeAllocator* allocator) { }
    internal static unsafe void ReleaseArcResource(ATL.ArcResource* resource) { }
    internal static unsafe void ReleaseBinaryData(CBinaryData* data) { }
}
