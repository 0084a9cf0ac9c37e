/*
 * Links native palette-set, vector, status-bar and tray code to managed objects. Many methods
 * treat a native handle slot as one 64-bit word holding a GCHandle. Alloc methods create the
 * GCHandle and store it in the slot. Read methods cast its Target back to a managed type, Write
 * and Copy methods retarget the existing GCHandle, and Clone methods allocate a second GCHandle to
 * the same object. Free methods release the GCHandle and zero the slot, so each Alloc or Clone
 * must be paired with one Free, and Read or Write is valid only between them. The palette-set
 * methods pass their calls on to base palette and dock-bar routines, and the vector methods size,
 * allocate and release native storage of 24-byte entries.
 */
using System;
using System.Collections.Generic;

internal partial class Module1
{
    /// <summary>
    /// The palette-set pointer is reinterpreted as CGdUiPaletteSet so that the base QueryInterface
    /// routine handles the call, and its result is returned unchanged; the next method does the
    /// same with AttachInterface.
    /// </summary>
    internal static unsafe int QueryPaletteSetInterface(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet, IUnknown* pUnk) => PaletteSetBaseQueryInterface((CGdUiPaletteSet*)paletteSet, pUnk);
    internal static unsafe int AttachPaletteSetInterface(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet, IUnknown* pUnk) => PaletteSetBaseAttachInterface((CGdUiPaletteSet*)paletteSet, pUnk);
    internal static unsafe int TrackPaletteSetMenu(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet, CMenu* pMenu, int nHitFlag, int nRightClkTab) => TrackPaletteSetMenuCore(paletteSet, pMenu, nHitFlag, nRightClkTab);
    /// <summary>
    /// Reinterprets the palette set as a dock control bar and resets it through the base routine.
    /// </summary>
    internal static unsafe void ResetPaletteSetDockBar(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet) => DockControlBarReset((CGdUiDockControlBar*)paletteSet);
    /// <summary>
    /// Returns 1 without base painting when the active palette is of the class returned by
    /// GetPaletteRuntimeClass. When there is no active palette, or it is of another class,
    /// PaletteSetBasePaint paints and its result is returned.
    /// </summary>
    internal static unsafe int PaintPaletteSet(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet, CDC* pDC) {
        CGdUiPalette* palette = GetActivePalette((CGdUiPaletteSet*)paletteSet);
        if (palette != null) {
            if (IsKindOfClass((CObject*)palette, GetPaletteRuntimeClass()) != 0) {
                return 1;
            }
        }
        return PaletteSetBasePaint((CGdUiPaletteSet*)paletteSet, pDC);
    }
    /// <summary>
    /// Ignores the palette set and returns the base message map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetMessageMap(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet) => GetBaseMessageMap();
    internal static unsafe void FreeBuffer(std.NativeBitmapList* list) => FreeVectorStorage(list);
    /// <summary>
    /// The slot's first 64 bits hold the GCHandle value written by AllocIntListHandle. Its Target
    /// is cast to List&lt;int&gt;, so a null Target yields null.
    /// </summary>
    internal static unsafe System.Collections.Generic.List<int>? ReadIntList(NativeHandleP* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (System.Collections.Generic.List<int>)gcHandle.Target;
    }
    /// <summary>
    /// Identical to ReadIntList: it returns the same list instance the handle targets, not a new
    /// list.
    /// </summary>
    internal static unsafe System.Collections.Generic.List<int>? ReadIntListCopy(NativeHandleP* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (System.Collections.Generic.List<int>)gcHandle.Target;
    }
    /// <summary>
    /// Retargets the existing GCHandle in place. No new handle is allocated and the value stored in
    /// the slot stays the same. Returns the slot for chaining.
    /// </summary>
    internal static unsafe NativeHandleP* WriteIntList(NativeHandleP* handle, System.Collections.Generic.List<int>? value) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Target = value;
        return handle;
    }
    /// <summary>
    /// Frees the GCHandle first, then zeroes the slot so that no stale handle value remains in it.
    /// </summary>
    internal static unsafe void FreeIntListHandle(NativeHandleP* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates a normal GCHandle with a null Target and stores it in the slot. This must come
    /// before WriteIntList, which only retargets an existing handle, and must be matched by
    /// FreeIntListHandle.
    /// </summary>
    internal static unsafe NativeHandleP* AllocIntListHandle(NativeHandleP* handle) {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    /// <summary>
    /// Applies the same GCHandle scheme as the int-list methods to a List&lt;MenuItem&gt; stored in
    /// a NativeHandleQ slot.
    /// </summary>
    internal static unsafe System.Collections.Generic.List<Solvania.Renvevel.Windows.MenuItem>? ReadMenuItemList(NativeHandleQ* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (System.Collections.Generic.List<Solvania.Renvevel.Windows.MenuItem>)gcHandle.Target;
    }
    internal static unsafe System.Collections.Generic.List<Solvania.Renvevel.Windows.MenuItem>? ReadMenuItemListCopy(NativeHandleQ* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (System.Collections.Generic.List<Solvania.Renvevel.Windows.MenuItem>)gcHandle.Target;
    }
    /// <summary>
    /// Sets the Target of the handle created by AllocMenuItemListHandle; the slot itself is not
    /// rewritten.
    /// </summary>
    internal static unsafe NativeHandleQ* WriteMenuItemList(NativeHandleQ* handle, System.Collections.Generic.List<Solvania.Renvevel.Windows.MenuItem>? value) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Target = value;
        return handle;
    }
    internal static unsafe void FreeMenuItemListHandle(NativeHandleQ* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    internal static unsafe NativeHandleQ* AllocMenuItemListHandle(NativeHandleQ* handle) {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    /// <summary>
    /// Read, alloc and free for a PaletteSet held in a NativeHandleO slot follow the int-list
    /// pattern.
    /// </summary>
    internal static unsafe Solvania.Renvevel.Windows.PaletteSet? ReadPaletteSet(NativeHandleO* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (Solvania.Renvevel.Windows.PaletteSet)gcHandle.Target;
    }
    /// <summary>
    /// Copies by reference: the handle already in this slot is retargeted to the object that
    /// other's handle points to. Both slots keep separate GCHandles to one PaletteSet, and each
    /// must be freed on its own.
    /// </summary>
    internal static unsafe NativeHandleO* CopyPaletteSetHandle(NativeHandleO* handle, NativeHandleO* other) {
        Solvania.Renvevel.Windows.PaletteSet? paletteSet = ReadPaletteSetTarget(other);
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Target = paletteSet;
        return handle;
    }
    internal static unsafe void FreePaletteSetHandle(NativeHandleO* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    /// <summary>
    /// Allocates a fresh GCHandle for other's Target and writes it over the slot. Whatever the slot
    /// held is neither read nor freed, so the result needs its own FreePaletteSetHandle.
    /// </summary>
    internal static unsafe NativeHandleO* ClonePaletteSetHandle(NativeHandleO* handle, NativeHandleO* other) {
        System.IntPtr source = new System.IntPtr(*(long*)other);
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)source).Target);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    /// <summary>
    /// Stores a new GCHandle for value. A null value gives an empty handle, as
    /// AllocEmptyPaletteSetHandle does.
    /// </summary>
    internal static unsafe NativeHandleO* AllocPaletteSetHandle(NativeHandleO* handle, Solvania.Renvevel.Windows.PaletteSet? value) {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    internal static unsafe NativeHandleO* AllocEmptyPaletteSetHandle(NativeHandleO* handle) {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    internal static unsafe bool IsComPointerNull(XmlNodePtr* pointer, int @null) {
        if (@null != 0)
            _com_issue_error(-2147467261);
        return (byte)(*(long*)pointer == 0L ? 1 : 0) != 0;
    }
    internal static unsafe void ClearMetaStorage(std.NativeMetaStorage* storage) {
    }
    internal static unsafe std.NativeVectorBase* AsVectorBase(std.NativeBitmapList* list) {
        return (std.NativeVectorBase*)list;
    }
    /// <summary>
    /// Destroys the range that begins at the list's first pointer word, then releases that pointer
    /// with delete, passing 24 as the size.
    /// </summary>
    internal static unsafe void FreeVectorStorage(std.NativeBitmapList* list) {
        DestroyVectorRange((std.NativeVectorBase*)list, *(long*)list);
        delete((void*)*(long*)list, 24UL);
    }
    internal static unsafe Solvania.Renvevel.Windows.PaletteSet? ReadPaletteSetTarget(NativeHandleO* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (Solvania.Renvevel.Windows.PaletteSet)gcHandle.Target;
    }
    internal static unsafe std.NativeVectorBase* AsVectorAllocator(std.NativeBlock16F* block) => (std.NativeVectorBase*)block;
    internal static unsafe std.NativeVectorEntry* AllocateVectorStorage(std.NativeVectorBase* allocator, ulong _Count) {
        // The cap is the largest count whose 24-byte total fits in 64 bits: 768614336404564650 ×
        // 24 = 18446744073709551600, just under 2^64, so _Count × 24 cannot wrap.
        if (_Count > 768614336404564650UL) {
            ThrowLengthError();
        }
        ulong byteSize = _Count * 24UL;
        void* storage;
        // Requests of 4096 bytes or more go to AllocateLargeBlock and smaller ones go to @new. For
        // example, 200 entries need 4800 bytes and take the large path, 10 entries need 240 bytes
        // and use @new, and 0 entries return a null pointer without allocating.
        if (byteSize >= 4096UL) {
            storage = AllocateLargeBlock(byteSize);
        } else if (byteSize != 0UL) {
            storage = @new(byteSize);
        } else {
            storage = (void*)0L;
        }
        return (std.NativeVectorEntry*)storage;
    }
    /// <summary>
    /// Copies the 64-bit pointer value from source into _Obj; nothing is allocated or released.
    /// </summary>
    internal static unsafe void CopyVectorPointer(std.NativeVectorEntry** _Obj, std.NativeVectorEntry** source) {
        *(long*)_Obj = *(long*)source;
    }
    internal static unsafe void DeallocateVectorStorage(std.NativeVectorBase* _Al, std.NativeVectorEntry* _Ptr) {
        void* block;
        block = (void*)_Ptr;
        delete(block, 24UL);
    }
    /// <summary>
    /// Applies the same length check as AllocateVectorStorage and returns the byte size without
    /// allocating; for example, 3 entries give 72.
    /// </summary>
    internal static ulong ComputeVectorByteSize(ulong _Count) {
        if (_Count > 768614336404564650UL) {
            ThrowLengthError();
        }
        return _Count * 24UL;
    }
    internal static unsafe std.NativeVectorBase* GetVectorAllocator(std.NativeVectorBase* allocator) {
        return allocator;
    }
    internal static unsafe void DeallocateVectorElements(std.NativeVectorBase* _Al, std.NativeVectorEntry* _Ptr) {
        void* block;
        block = (void*)_Ptr;
        delete(block, 24UL);
    }
    /// <summary>
    /// Identity helper that returns its argument unchanged, like the one that follows.
    /// </summary>
    internal static unsafe std.NativeVectorEntry** IdentityVectorPointer(std.NativeVectorEntry** _Val) {
        return _Val;
    }
    internal static unsafe std.NativeVectorEntry** PassThroughVectorPointer(std.NativeVectorEntry** _Arg) {
        return _Arg;
    }
    internal static unsafe void ReleaseVectorPointer(std.NativeVectorEntry** _Obj) {
    }
    internal static unsafe Gdiplus.Bitmap** PassThroughBitmapPointer(Gdiplus.Bitmap** _Val) {
        return _Val;
    }
    internal static unsafe void ReleaseBitmapPointer(std.NativeVectorBase* allocator, Gdiplus.Bitmap** _Ptr) {
    }
    /// <summary>
    /// This handler and the palette and dock-bar notification handlers after it take no action, so
    /// these events change nothing at this layer.
    /// </summary>
    internal static unsafe void OnPaletteSetIndexChanged(CGdUiPaletteSet* paletteSet, int index) {
    }
    internal static unsafe void OnPaletteAttached(CGdUiPaletteSet* paletteSet, CGdUiPalette* palette) {
    }
    internal static unsafe void OnPaletteDetached(CGdUiPaletteSet* paletteSet, CGdUiPalette* palette) {
    }
    internal static unsafe void OnDockBarSizeChanged(CGdUiDockControlBar* dockBar, uint flags, tagRECT* rect) {
    }
    internal static unsafe void OnDockBarLayoutChanged(CGdUiDockControlBar* dockBar, CRect* rect, int flag, int mode) {
    }
    /// <summary>
    /// Ignores bShow and nStatus and passes the window to WindowDefaultOnShow.
    /// </summary>
    internal static unsafe void OnShowWindowNotified(CWnd* window, int bShow, uint nStatus) {
        WindowDefaultOnShow(window);
    }
    /// <summary>
    /// Status-bar items in NativeHandleH slots use the same read, clone, alloc and free GCHandle
    /// pattern as palette sets.
    /// </summary>
    internal static unsafe Solvania.Renvevel.Windows.StatusBarItem? ReadStatusBarItem(NativeHandleH* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (Solvania.Renvevel.Windows.StatusBarItem)gcHandle.Target;
    }
    internal static unsafe void FreeStatusBarItemHandle(NativeHandleH* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    internal static unsafe NativeHandleH* CloneStatusBarItemHandle(NativeHandleH* handle, NativeHandleH* other) {
        System.IntPtr source = new System.IntPtr(*(long*)other);
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)source).Target);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    internal static unsafe NativeHandleH* AllocStatusBarItemHandle(NativeHandleH* handle, Solvania.Renvevel.Windows.StatusBarItem? value) {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    /// <summary>
    /// Tray items in NativeHandleI slots use the same pattern.
    /// </summary>
    internal static unsafe Solvania.Renvevel.Windows.TrayItem? ReadTrayItem(NativeHandleI* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (Solvania.Renvevel.Windows.TrayItem)gcHandle.Target;
    }
    internal static unsafe void FreeTrayItemHandle(NativeHandleI* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    internal static unsafe NativeHandleI* CloneTrayItemHandle(NativeHandleI* handle, NativeHandleI* other) {
        System.IntPtr source = new System.IntPtr(*(long*)other);
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)source).Target);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    internal static unsafe NativeHandleI* AllocTrayItemHandle(NativeHandleI* handle, Solvania.Renvevel.Windows.TrayItem? value) {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    /// <summary>
    /// Allocates a second GCHandle to other's Target, which FreeBubbleWindowHandle must release
    /// separately.
    /// </summary>
    internal static unsafe NativeHandleJ* CloneBubbleWindowHandle(NativeHandleJ* handle, NativeHandleJ* other) {
        System.IntPtr source = new System.IntPtr(*(long*)other);
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)source).Target);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    /// <summary>
    /// The reference is reinterpreted as a NativeHandleJ slot, so releasing it frees its GCHandle
    /// and zeroes the slot.
    /// </summary>
    internal static unsafe void ReleaseTrayItemBubbleWindowRef(Solvania.Renvevel.Windows.TrayItemBubbleWindowRef* reference) => FreeBubbleWindowHandle((NativeHandleJ*)reference);
    /// <summary>
    /// Native callback in which pData is read as the NativeHandleJ slot of a bubble window. A null
    /// pData does nothing. Otherwise FireClosed is called with exitCode cast to a close reason, so
    /// exitCode 2 becomes reason value 2.
    /// </summary>
    internal static unsafe void RaiseBubbleWindowClosed(void* pData, int exitCode) {
        if (pData != null) {
            ReadBubbleWindow((NativeHandleJ*)pData).FireClosed(new Solvania.Renvevel.Windows.TrayItemBubbleWindowClosedEventArgs((Solvania.Renvevel.Windows.TrayItemBubbleWindowCloseReason)exitCode));
        }
    }
    internal static unsafe Solvania.Renvevel.Windows.TrayItemBubbleWindow? ReadBubbleWindow(NativeHandleJ* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (Solvania.Renvevel.Windows.TrayItemBubbleWindow)gcHandle.Target;
    }
    internal static unsafe void FreeBubbleWindowHandle(NativeHandleJ* handle) {
        System.IntPtr ptr = new System.IntPtr(*(long*)handle);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gcHandle.Free();
        *(long*)handle = 0L;
    }
    internal static unsafe NativeHandleJ* AllocBubbleWindowHandle(NativeHandleJ* handle, Solvania.Renvevel.Windows.TrayItemBubbleWindow? value) {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(value);
        *(long*)handle = (long)ptr.ToPointer();
        return handle;
    }
    /// <summary>
    /// Returns the first 32-bit integer stored at the control's address.
    /// </summary>
    internal static unsafe int ReadBubbleWindowControlValue(GcTrayItemBubbleWindowControl* control) {
        return *(int*)control;
    }
    /// <summary>
    /// Passes all four arguments straight to SendMessageW and returns its result.
    /// </summary>
    internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam) => SendMessageW(hWnd, Msg, wParam, lParam);
}
