/*
 * Bridges native shell interfaces to managed services. Ribbon, command-line and status-bar entry
 * points take a native service pointer they do not use and forward to static managed services.
 * Status bar items are paired with their native counterparts through BiDictionary, keyed by the
 * native pointer value. Methods returning int use 0 for success and 1 for failure. The runtime
 * helpers that follow do errno-style bounded copies, checked integer arithmetic returning an
 * overflow HRESULT, and ATL and COM work such as BSTR copies, VARIANT assignment, handle moves and
 * reference-counted pointer assignment.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

internal partial class Module1 {
    /// <summary>
    /// The service pointer a is never read in this group of ribbon and command-line entry points;
    /// each one forwards to a static managed service.
    /// </summary>
    internal static unsafe void RemoveMainPanelButton(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.Ribbon.RibbonServices.RemoveMainPanelButton();
    }

    internal static unsafe void MainFrameDockLayoutChanged(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.Internal.GcWindowsService.MainFrameWindowDockLayoutChange();
    }

    internal static unsafe void ActivateSuggestList(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.ActiveSuggestList();
    }

    internal static unsafe void SetCommandLineVisibleFloating(DaltaNiaRibbonService* a, bool visible)
    {
        Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.SetVisibleWithFloating(visible);
    }

    internal static unsafe void EnablePrintPreview(DaltaNiaRibbonService* a, bool enable, bool showPlot, bool showPreviousSheet, bool showNextSheet)
    {
        Solvania.Renvevel.Internal.GcWindowsService.EnablePrintPreview(enable, showPlot, showPreviousSheet, showNextSheet);
    }

    internal static unsafe bool IsQuickAccessToolbarBottom(DaltaNiaRibbonService* a)
    {
        return Solvania.Renvevel.Internal.Windows.QuickAccessToolbarService.IsQuickAccessToolBarBottomRibbon();
    }

    internal static unsafe void OnFloatingWindowMove(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.Internal.GcWindowsService.FloatingWindowMove();
    }

    internal static unsafe void OnFloatingWindowDocked(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.Internal.GcWindowsService.FloatingWindowDocked();
    }

    internal static unsafe void OnMainWindowToFloat(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.Internal.GcWindowsService.MainWindowToFloat();
    }

    internal static unsafe void OnFloatingWindowDestroy(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.Internal.GcWindowsService.FloatingWindowDestroy();
    }

    internal static unsafe bool IsCommandLineShown(DaltaNiaRibbonService* a)
    {
        return Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.IsCommandLineVisible();
    }

    internal static unsafe void ShowCommandLine(DaltaNiaRibbonService* a, bool bShow)
    {
        Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.ShowCommandLine(bShow);
    }

    internal static unsafe void FocusCommandLine(DaltaNiaRibbonService* a)
    {
        Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.SetFocusToCmdLine();
    }

    internal static unsafe bool IsFocusWithinCommandLine(DaltaNiaRibbonService* a)
    {
        return Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.IsFocusWithinCmdLine();
    }

    /// <summary>
    /// A zero container handle becomes a null HWND pointer; any other value is reinterpreted as the
    /// native window pointer.
    /// </summary>
    internal static unsafe HWND__* GetCommandLineContainerWindow(DaltaNiaRibbonService* a)
    {
        var commandLineOwnerWindowHandle = Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.GetContainerWindow();
        if (commandLineOwnerWindowHandle == IntPtr.Zero) return default;
        return (HWND__*)commandLineOwnerWindowHandle.ToPointer();
    }

    internal static unsafe bool CommandLineHasImeInput(DaltaNiaRibbonService* a)
    {
        return Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.CmdLineHasImeInput();
    }

    internal static unsafe bool IsCommandLineDocked(DaltaNiaRibbonService* a)
    {
        return Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.IsCommandLineDocked();
    }

    internal static unsafe void EnableCommandLine(DaltaNiaRibbonService* a, bool bEnable)
    {
        Solvania.Renvevel.ViewModel.CommandLine.CommandLineService.EnableCommandLine(bEnable);
    }

    /// <summary>
    /// A null item gives -1; otherwise the native item's own position is returned.
    /// </summary>
    internal static unsafe int GetStatusBarItemIndex(DaltaNiaStatusBar* a, GcStatusBarItem* pItem)
    {
        int num;
        if (pItem != null)
        {
            num = Module1.GetStatusBarItemPosition((GcStatusBarItem*)pItem);
        }
        else
        {
            num = -1;
        }
        return num;
    }

    /// <summary>
    /// A null key is passed on as a null string; otherwise the null-terminated narrow string is
    /// converted before removal.
    /// </summary>
    internal static unsafe void RemoveAdditionalStatusBarItem(DaltaNiaStatusBar* a, sbyte* pRegKey)
    {
        // The Instance value is discarded; the read only runs the property getter before the
        // static call.
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        string? regKey;
        if (pRegKey == null)
        {
            regKey = null;
        }
        else
        {
            regKey = new string(pRegKey);
        }
        Solvania.Renvevel.Internal.Windows.StatusBarService.RemoveAdditionalItem(regKey);
    }

    internal static unsafe void RemoveAllAdditionalStatusBarItems(DaltaNiaStatusBar* a)
    {
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        Solvania.Renvevel.Internal.Windows.StatusBarService.RemoveAdditionalItems();
    }

    /// <summary>
    /// Resolves the managed item for a native status bar item. A null pointer returns null. If the
    /// item is already mapped in BiDictionary, it is synced only when StatusBarItemNeedsSync says
    /// so. An unmapped item is first looked up by its key, then created, then registered and
    /// synced. If registration fails, null is returned and nothing is synced.
    /// </summary>
    internal static unsafe Solvania.Renvevel.StatusBar.StatusBarItem? GetOrCreateStatusBarItem(GcStatusBarItem* pItem)
    {
        if (pItem == null)
            return null!;
        Solvania.Renvevel.StatusBar.StatusBarItem? item = null;
        var statusBarItem = new IntPtr((void*)pItem);
        Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.BiDictionary.TryGetValue(statusBarItem, out item);
        if (item != null)
        {
            if (Module1.StatusBarItemNeedsSync((GcStatusBarItem*)pItem))
                Module1.SyncStatusBarItem((GcStatusBarItem*)pItem, item);
            return item;
        }
        else
        {
            // Items that had to be created here, because no keyed item exists, are flagged
            // IsExtend.
            item = Module1.FindStatusBarItemByKey((GcStatusBarItem*)pItem);
            if (item == null)
            {
                item = Module1.CreateStatusBarItem((GcStatusBarItem*)pItem);
                item.IsExtend = true;
            }
            statusBarItem = new IntPtr((void*)pItem);
            // TryAdd fails when the pointer or the item is already registered. Returning null in
            // that case keeps BiDictionary one-to-one.
            if (!Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.BiDictionary.TryAdd(statusBarItem, item))
            {
                return null!;
            }
            Module1.SyncStatusBarItem((GcStatusBarItem*)pItem, item);
            return item;
        }
    }

    /// <summary>
    /// Reads the item's key string. An empty key returns null without a lookup. A non-empty key
    /// that matches no item triggers Debug.Fail and also returns null.
    /// </summary>
    internal static unsafe Solvania.Renvevel.StatusBar.StatusBarItem? FindStatusBarItemByKey(GcStatusBarItem* pItem)
    {
        var key = new string(Module1.GetSourceString((ATL.ComVariantSource*)Module1.GetStatusBarItemKey((GcStatusBarItem*)pItem)));
        if (!string.IsNullOrEmpty(key))
        {
            var itemByKey = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.GetItem(key);
            if (itemByKey == null)
            {
                Debug.Fail($"Failed to get status bar item with key {key}");
                return null!;
            }
            return itemByKey!;
        }
        return null!;
    }

    /// <summary>
    /// Only items already in BiDictionary are updated. The converted image may be null, for a null
    /// icon or a failed conversion.
    /// </summary>
    internal static unsafe void SetStatusBarItemImage(DaltaNiaStatusBar* a, GcStatusBarItem* pItem, HICON__* icon)
    {
        Solvania.Renvevel.StatusBar.StatusBarItem? item = null;
        var statusBarItem = new IntPtr((void*)pItem);
        Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.BiDictionary.TryGetValue(statusBarItem, out item);
        if (item != null)
        {
            item!.SetPropertyAsync(Solvania.Renvevel.StatusBar.StatusBarItem.ImageProperty, Module1.ConvertIconToImageSource(icon));
        }
    }

    /// <summary>
    /// The active-state key is read twice, once for the image and once for the tooltip, and both
    /// reads give the same string.
    /// </summary>
    internal static unsafe void UpdateStatusBarItemActiveState(DaltaNiaStatusBar* a, GcStatusBarItem* pItem)
    {
        Solvania.Renvevel.StatusBar.StatusBarItem? item = null;
        var statusBarItem = new IntPtr((void*)pItem);
        Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.BiDictionary.TryGetValue(statusBarItem, out item);
        if (item != null)
        {
            var key = new string(Module1.GetSourceString((ATL.ComVariantSource*)Module1.GetStatusBarItemActiveStateKey((GcStatusBarItem*)pItem)));
            item!.SetItemActiveStateImage(key);
            key = new string(Module1.GetSourceString((ATL.ComVariantSource*)Module1.GetStatusBarItemActiveStateKey((GcStatusBarItem*)pItem)));
            item!.SetItemActiveToolTip(key);
        }
    }

    /// <summary>
    /// The native tray item pointer is looked up like any status bar item. The state change applies
    /// only when the mapped item is a TrayItem; otherwise nothing happens.
    /// </summary>
    internal static unsafe void SetTrayItemState(DaltaNiaStatusBar* a, GcTrayItem* pTrayItem, GcString* state, GcRxValue* parameter)
    {
        Solvania.Renvevel.StatusBar.TrayItem? ti = null;
        Solvania.Renvevel.StatusBar.StatusBarItem? item = ti;
        var statusBarItem = new IntPtr((void*)pTrayItem);
        Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.BiDictionary.TryGetValue(statusBarItem, out item);
        ti = item as Solvania.Renvevel.StatusBar.TrayItem;
        if (ti != null)
        {
            var key = new string(Module1.GetGcStringBuffer(state));
            ti!.GoToState(key);
        }
    }

    /// <summary>
    /// Returns 0 when a binding exists on dp and its mode is Default or OneWayToSource; returns 1
    /// when there is no binding or it uses any other mode.
    /// </summary>
    internal static int GetBindingWritableFlag(Solvania.Renvevel.StatusBar.StatusBarItem item, DependencyProperty dp)
    {
        var bindingExpression = BindingOperations.GetBinding(item, dp);
        if (bindingExpression != null && (bindingExpression!.Mode == BindingMode.Default || bindingExpression!.Mode == BindingMode.OneWayToSource))
            return 0;
        return 1;
    }

    /// <summary>
    /// A null icon returns null. Otherwise the HICON is wrapped in an Icon and converted to a
    /// BitmapSource covering its full width and height. A conversion exception triggers Debug.Fail
    /// and returns null.
    /// </summary>
    internal static unsafe ImageSource ConvertIconToImageSource(HICON__* hIcon)
    {
        if (hIcon == null) return null;
        System.Drawing.Icon icon = null!;
        ImageSource iconSource = null!;
        try
        {
            var pointer = new IntPtr((void*)hIcon);
            icon = System.Drawing.Icon.FromHandle(pointer);
            var sourceRect = new System.Windows.Int32Rect(0, 0, icon.Width, icon.Height);
            var sizeOptions = BitmapSizeOptions.FromWidthAndHeight(icon.Width, icon.Height);
            iconSource = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, sourceRect, sizeOptions);
        }
        catch (Exception)
        {
            Debug.Fail("Failed to convert Icon");
        }
        finally
        {
            // The wrapping Icon is disposed on both the success and failure paths.
            if (icon != null)
            {
                ((IDisposable)icon).Dispose();
            }
        }
        return iconSource;
    }

    /// <summary>
    /// Casts the target of the stored GCHandle. The null-forgiving operator only silences the
    /// compiler, so a handle with a null target still returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Solvania.Renvevel.StatusBar.StatusBar GetStatusBarFromHandle(StatusBarHandle* a)
    {
        var pointer = new IntPtr(*(long*)a);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Solvania.Renvevel.StatusBar.StatusBar)gchandle.Target!;
    }

    /// <summary>
    /// Retargets the existing handle in place; the slot must already hold one, for example from
    /// AllocStatusBarHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe StatusBarHandle* SetStatusBarHandleTarget(StatusBarHandle* a, Solvania.Renvevel.StatusBar.StatusBar? t)
    {
        var pointer = new IntPtr(*(long*)a);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gchandle.Target = t!;
        return a;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, which makes a later read of the slot fail at the
    /// GCHandle conversion instead of touching a freed handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeStatusBarHandle(StatusBarHandle* a)
    {
        var pointer = new IntPtr(*(long*)a);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)pointer;
        gchandle.Free();
        *(long*)a = default(long);
    }

    /// <summary>
    /// Allocates a handle with a null target, so the slot holds a valid handle before any StatusBar
    /// is assigned.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe StatusBarHandle* AllocStatusBarHandle(StatusBarHandle* a)
    {
        var pointer = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(default(Solvania.Renvevel.StatusBar.StatusBar));
        *(long*)a = (long)pointer.ToPointer();
        return a;
    }

    internal static unsafe void ReleaseStatusBarService(IDaltaNiaStatusBarService* a)
    {
        Module1.ReleaseRxObject((GcRxObject*)a);
    }

    internal static unsafe DaltaNiaStatusBarService* AssignStatusBarService(DaltaNiaStatusBarService* a, DaltaNiaStatusBarService* other)
    {
        return a;
    }

    internal static unsafe IGcApStatusBar* GetApStatusBarForDocument(DaltaNiaStatusBarService* a, GcApDocument* pDocument)
    {
        return default(IGcApStatusBar*);
    }

    internal static unsafe int GetStatusBarContentWidth(DaltaNiaStatusBarService* a)
    {
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        return Solvania.Renvevel.Internal.Windows.StatusBarService.GetStatusBarControlContentWidth();
    }

    /// <summary>
    /// A null tray item is ignored. nStatus is cast directly to BubbleWindowClosedReason, so the
    /// native status codes must equal that enum's numeric values.
    /// </summary>
    internal static unsafe void NotifyTrayBubbleClosed(DaltaNiaStatusBarService* a, GcTrayItem* pTrayItem, int nStatus)
    {
        if (pTrayItem != null)
        {
            var statusBarItem = new IntPtr((void*)pTrayItem);
            Solvania.Renvevel.StatusBar.StatusBarItem? item = null;
            Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.BiDictionary.TryGetValue(statusBarItem, out item);
            if (item is Solvania.Renvevel.StatusBar.TrayItem trayItem)
            {
                trayItem.NotifyBubbleWindowClosed((Solvania.Renvevel.StatusBar.BubbleWindowClosedReason)nStatus);
            }
        }
    }

    internal static unsafe void SetStatusBarAnimation(DaltaNiaStatusBarService* a, bool allowAnimation)
    {
    }

    internal static unsafe void SetStatusBarIconMode(DaltaNiaStatusBarService* a, bool useIconMode)
    {
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        Solvania.Renvevel.Internal.Windows.StatusBarService.SetUseIconMode(useIconMode);
    }

    internal static unsafe void SetStatusBarUsable(DaltaNiaStatusBarService* a, bool canUsing)
    {
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        Solvania.Renvevel.Internal.Windows.StatusBarService.SetCanUsingStatusBar(canUsing);
    }

    /// <summary>
    /// A null label is passed as null. The managed true-for-success result is inverted into 0 for
    /// success and 1 for failure, the same convention as UpdateStatusBarProgress and
    /// SetStatusBarMessage.
    /// </summary>
    internal static unsafe int BeginStatusBarProgress(DaltaNiaStatusBarService* a, char* pszLabel, int nMinPos, int nMaxPos)
    {
        string? label = null;
        if (pszLabel != null)
        {
            label = new string(pszLabel);
        }
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        return !Solvania.Renvevel.Internal.Windows.StatusBarService.BeginProgress(label, nMinPos, nMaxPos) ? 1 : 0;
    }

    internal static unsafe int UpdateStatusBarProgress(DaltaNiaStatusBarService* a, int nPos)
    {
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        return !Solvania.Renvevel.Internal.Windows.StatusBarService.UpdateProgress(nPos) ? 1 : 0;
    }

    internal static unsafe int SetStatusBarMessage(DaltaNiaStatusBarService* a, char* pszMessage)
    {
        string? str = null;
        if (pszMessage != null)
        {
            str = new string(pszMessage);
        }
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        return !Solvania.Renvevel.Internal.Windows.StatusBarService.SetMessage(str) ? 1 : 0;
    }

    /// <summary>
    /// Finds the managed item under the hit point and maps it back to its native pointer. If
    /// TryGetKey finds no mapping, pItem keeps its zero default and a null pointer is returned.
    /// </summary>
    internal static unsafe GcStatusBarItem* HitTestStatusBarItem(DaltaNiaStatusBarService* a)
    {
        _ = Solvania.Renvevel.Internal.Windows.StatusBarService.Instance;
        var item = Solvania.Renvevel.Internal.Windows.StatusBarService.StatusBarControlHitTest();
        IntPtr pItem;
        pItem = default(IntPtr);
        Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.BiDictionary.TryGetKey(item, out pItem);
        return (GcStatusBarItem*)pItem.ToPointer();
    }

    internal static unsafe void UpdateStatusBarControlPosition(DaltaNiaStatusBarService* a)
    {
        if (Solvania.Renvevel.Internal.Windows.StatusBarService.Instance != null!)
            Solvania.Renvevel.Internal.Windows.StatusBarService.Instance.UpdateStatusBarControlPos();
    }

    /// <summary>
    /// CRect is treated as a Win32 RECT, with the four coordinates written through SetRect.
    /// </summary>
    internal static unsafe void SetRectangle(CRect* a, int x1, int y1, int x2, int y2)
    {
        SetRect((tagRECT*)a, x1, y1, x2, y2);
    }

    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, __clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void delete(void* A_0, void* A_1, __clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// A zero size succeeds even with null pointers. Null pointers give errno and return 22
    /// (EINVAL), and a destination smaller than the source gives 34 (ERANGE), each after calling
    /// the invalid-parameter handler. Otherwise memmove performs the copy, which is why the
    /// same-buffer copy paths call this method.
    /// </summary>
    internal static unsafe int CopyMemorySafe(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0ul)
        {
            return 0;
        }
        else if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        else if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        else if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        else
        {
            memmove(_Destination, _Source, _SourceSize);
            return 0;
        }
    }

    /// <summary>
    /// The product is formed in 64 bits before the range check. For example, 70000 × 70000 =
    /// 4,900,000,000 exceeds uint.MaxValue, so -2147024362 (0x80070216, the Win32
    /// arithmetic-overflow error as an HRESULT) is returned and *piResult is left unwritten.
    /// </summary>
    internal static unsafe int MultiplyUInt32Checked(uint* piResult, uint iLeft, uint iRight)
    {
        if ((ulong)iLeft * (ulong)iRight > uint.MaxValue)
        {
            return -2147024362;
        }
        *piResult = (uint)(iLeft * iRight);
        return 0;
    }

    /// <summary>
    /// Values that are zero or negative as int pass through unchanged. Positive codes keep their
    /// low 16 bits and are ORed with 0x80070000. For example, 5 becomes 0x80070005.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint x2;
        if ((int)x <= 0)
        {
            x2 = x;
        }
        else
        {
            x2 = ((x & 65535u) | 2147942400u);
        }
        return (int)x2;
    }

    internal static unsafe void InitCriticalSection(ATL.CComCriticalSection* a)
    {
    }

    /// <summary>
    /// Returns 0 on success. When initialization reports failure, the thread's last error is
    /// converted with the same rule as HRESULT_FROM_WIN32.
    /// </summary>
    internal static unsafe int InitCriticalSectionHResult(ATL.CComCriticalSection* a)
    {
        uint lastError;
        var hr = 0;
        if (Module1.InitializeCriticalSectionNative((_RTL_CRITICAL_SECTION*)a, 0u, 0u) == 0)
        {
            lastError = GetLastError();
            uint x;
            if ((int)lastError <= 0)
            {
                x = lastError;
            }
            else
            {
                x = ((lastError & 65535u) | 2147942400u);
            }
            hr = (int)x;
        }
        return hr;
    }

    internal static unsafe int DestroyCriticalSection(ATL.CComCriticalSection* a)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);
        return 0;
    }

    /// <summary>
    /// A null BSTR returns null. Otherwise a new BSTR is allocated with the source's byte length
    /// and filled from the source, so embedded nulls and odd byte counts are preserved. The caller
    /// owns the copy.
    /// </summary>
    internal static unsafe char* CopyBstrString(ATL.CComBSTR* a)
    {
        ulong unsignedPointer = (ulong)(*(long*)a);
        if ((byte)((unsignedPointer == 0U) ? 1U : 0U) != 0U)
        {
            return default(char*);
        }
        else if (unsignedPointer != 0U)
        {
            return SysAllocStringByteLen((nint)(*(long*)a), SysStringByteLen((char*)unsignedPointer));
        }
        else
        {
            return SysAllocStringByteLen((nint)0U, 0U);
        }
    }

    /// <summary>
    /// True only when the BSTR pointer itself is null; a non-null zero-length string counts as not
    /// empty.
    /// </summary>
    internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* a)
    {
        return (byte)((*(long*)a == 0) ? 1U : 0U) != 0U;
    }

    internal static unsafe int CopyVariant(ATL.CComVariant* a, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)a, pSrc);
    }

    internal static unsafe void SetNilStringManager(ATL.CNilStringData* a, ATL.IAtlStringMgr* pMgr)
    {
        *(long*)a = (long)pMgr;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CFileTimeSpan* AssignFileTimeSpan(ATL.CFileTimeSpan* a, ATL.CFileTimeSpan* span)
    {
        *(long*)a = *(long*)span;
        return a;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Throws an end-of-file archive exception whenever fewer than nCount bytes were read, so
    /// callers either get the full buffer or an exception.
    /// </summary>
    internal static unsafe void ReadArchiveExact(CArchive* a, void* lpBuf, uint nCount)
    {
        if (Module1.ReadArchive((CArchive*)a, lpBuf, nCount) != nCount)
        {
            AfxThrowArchiveException(CArchiveException.endOfFile, null);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* a, CDumpContext* dcSrc)
    {
        return a;
    }

    /// <summary>
    /// Reads the source handle, zeroes it, then writes the destination. Ownership moves and a
    /// self-move keeps the value. The handle previously held by a is overwritten without being
    /// closed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* MoveHandle(ATL.CHandle* a, ATL.CHandle* h)
    {
        var r = *(long*)h;
        *(long*)h = 0L;
        *(long*)a = r;
        return a;
    }

    internal static unsafe void AttachHandle(ATL.CHandle* a, void* h)
    {
        *(long*)a = (long)h;
    }

    /// <summary>
    /// Returns the raw handle and clears the wrapper, so the caller becomes responsible for closing
    /// it.
    /// </summary>
    internal static unsafe void* DetachHandle(ATL.CHandle* a)
    {
        var r = *(long*)a;
        *(long*)a = 0L;
        return (void*)r;
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ReturnManagedClassFactories(ATL.CAtlReleaseManagedClassFactories* a)
    {
        return a;
    }

    /// <summary>
    /// Registers OnAtExit through _atexit_m so it runs at module shutdown.
    /// </summary>
    internal static unsafe void RegisterAtExitCallback()
    {
        _atexit_m((delegate*<void>)(&Module1.OnAtExit));
    }

    internal static unsafe ATL.IAtlStringMgr* AsStringManager(ATL.CAtlStringMgr* a)
    {
        return (ATL.IAtlStringMgr*)a;
    }

    internal static unsafe ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* InitializeStringManagerStatics(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* a)
    {
        Module1.InitializeStringManager();
        return a;
    }

    internal static unsafe void* GetStringManagerStaticsPointer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* a)
    {
        return (void*)a;
    }

    internal static unsafe void InitializeStringManagerStaticsOnce()
    {
        Module1.InitializeStringManager();
    }

    internal static unsafe void SetNativePath(Gdiplus.GraphicsPath* a, Gdiplus.GpPath* nativePathArg)
    {
        *(long*)a = (long)nativePathArg;
    }

    /// <summary>
    /// The two initialization steps run in this fixed order.
    /// </summary>
    internal static unsafe ATL.ATLImplementationDetails.CImageStaticInitializer* InitializeImageStatics(ATL.ATLImplementationDetails.CImageStaticInitializer* a)
    {
        Module1.InitializeImageStaticsFirst();
        Module1.InitializeImageStaticsSecond();
        return a;
    }

    internal static unsafe void InitGdiPlus(ATL.CImage.CInitGDIPlus* a)
    {
        Module1.StartGdiPlus((ATL.CImage.CInitGDIPlus*)a);
    }

    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* a)
    {
        __ExceptionPtrDestroy((void*)a);
    }

    internal static unsafe std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* a, std._Iterator_base12* _Right)
    {
        *(long*)a = *(long*)_Right;
        return a;
    }

    internal static unsafe void gcutDelString(char** pString)
    {
        gcutDelBuffer((void**)pString);
    }

    /// <summary>
    /// Checked downcast: returns the pointer only if it is non-null and its runtime class derives
    /// from the dimension class; otherwise it returns null.
    /// </summary>
    internal static unsafe GcDbDimension* CastToDimension(GcRxObject* inPtr)
    {
        GcDbDimension* result;
        if (inPtr != null && Module1.IsKindOf((GcRxObject*)inPtr, Module1.GetDimensionClassDesc()))
        {
            result = (GcDbDimension*)inPtr;
        }
        else
        {
            result = default(GcDbDimension*);
        }
        return result;
    }

    internal static unsafe GcDbDimension* GetDimensionFromData(GcDbDimData* a)
    {
        return *(GcDbDimension**)a;
    }

    /// <summary>
    /// A null buffer is skipped, so callers may pass null.
    /// </summary>
    internal static unsafe void FreeStringBuffer(char* pwsz)
    {
        if (pwsz != null)
        {
            Module1.FreeMemory((void*)pwsz);
        }
    }

    /// <summary>
    /// The node number lives in the node's first 4 bytes.
    /// </summary>
    internal static unsafe void SetNodeNumber(GcDMMNode* a, int number)
    {
        *(int*)a = number;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcDMMXMLAttribute* AssignXmlAttribute(GcDMMXMLAttribute* a, GcDMMXMLAttribute* src)
    {
        Module1.CopyXmlAttribute((GcDMMXMLAttribute*)a, (GcDMMXMLAttribute*)src);
        return (GcDMMXMLAttribute*)a;
    }

    internal static unsafe char* GetXmlAttributeValue(GcDMMXMLAttribute* a)
    {
        return *(char**)a;
    }

    /// <summary>
    /// Stores the source pointer through SetBaseObjectPtr, then adds a reference to the stored
    /// object when it is non-null, so source and destination each hold one reference.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcRxObjectPtr* AssignObjectPtr(GcRxObjectPtr* a, GcRxObjectPtr* pSource)
    {
        Module1.SetBaseObjectPtr((GcBaseObjectPtr*)a, *(GcRxObject**)pSource);
        var pointer = (ulong)(*(GcRxObject**)a);
        if (pointer != 0U)
        {
            gcrxAddRef((GcRxObject*)pointer);
        }
        return (GcRxObjectPtr*)a;
    }

    internal static unsafe GcRxObject* GetObjectPtr(GcRxObjectPtr* a)
    {
        return *(GcRxObject**)a;
    }

    internal static unsafe void AddRefObjectPtr(GcRxObjectPtr* a)
    {
        var pointer = (ulong)(*(GcRxObject**)a);
        if (pointer != 0U)
        {
            gcrxAddRef((GcRxObject*)pointer);
        }
    }

    internal static unsafe void ResetBinaryData(CBinaryData* a, ulong value)
    {
    }

    internal static unsafe void ReleaseBitBinaryData(CBitBinaryData* a)
    {
        ReleaseBinaryData((CBinaryData*)a);
    }

    /// <summary>
    /// Copies the raw database pointer, then calls RefreshDatabaseReference on the destination only
    /// when that pointer is non-null. A null source leaves a null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcDbDatabasePtr* AssignDatabasePtr(GcDbDatabasePtr* a, GcDbDatabasePtr* pObject)
    {
        var x = *(GcDbDatabase**)pObject;
        *(GcDbDatabase**)a = x;
        if (x != null)
        {
            Module1.RefreshDatabaseReference((GcDbDatabasePtr*)a, (GcDbDatabase*)x);
        }
        return (GcDbDatabasePtr*)a;
    }

    internal static unsafe GcDbDatabase* GetDatabase(GcDbDatabasePtr* a)
    {
        return *(GcDbDatabase**)a;
    }

    internal static unsafe void ReleaseDatabasePtr(GcDbDatabasePtr* a)
    {
        var pointer = (ulong)(*(GcDbDatabase**)a);
        if (pointer != 0U)
        {
            Module1.RefreshDatabaseReference((GcDbDatabasePtr*)a, (GcDbDatabase*)pointer);
        }
    }

    internal static unsafe GcGePoint3d* GetGripPoint(GcDbGripData* a)
    {
        return (GcGePoint3d*)a;
    }

    internal static unsafe void ResetStdBuffer(std.BufferHolder* a)
    {
        Module1.ResetStdStorage((ArmBuffer*)a, (NodeAllocator*)a);
    }

    /// <summary>
    /// VariantInit marks the destination empty before VariantCopy. A negative HRESULT from the copy
    /// is passed to _com_issue_error.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* AssignComVariant(_variant_t* a, _variant_t* varSrc)
    {
        VariantInit((tagVARIANT*)a);
        var num = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);
        if (num < 0)
        {
            _com_issue_error((int)num);
        }
        return a;
    }

    internal static unsafe void ResetStdVectorBase(AoxAllocator* a)
    {
        Module1.ResetStdStorage((ArmBuffer*)a, (NodeAllocator*)a);
    }

    /// <summary>
    /// Same reference pattern as AssignObjectPtr: store the filter pointer, then add a reference if
    /// it is non-null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe PointCloudFilterPtr* AssignObjectPtrCopy(PointCloudFilterPtr* a, PointCloudFilterPtr* pObject)
    {
        Module1.SetBaseObjectPtr((GcBaseObjectPtr*)a, (GcRxObject*)*(GcGiPointCloudFilter**)pObject);
        var pointer = (ulong)(*(GcGiPointCloudFilter**)a);
        if (pointer != 0U)
        {
            gcrxAddRef((GcRxObject*)pointer);
        }
        return (PointCloudFilterPtr*)a;
    }

    internal static unsafe double* GetDoubleArray(OpaqueBlockAj* a)
    {
        return *(double**)a;
    }

    internal static unsafe double* GetDoubleArrayView(OpaqueBlockAj* a)
    {
        return *(double**)a;
    }

    internal static unsafe void ConstructStdAllocator(ArmBuffer* a, ListNode* _Ptr)
    {
    }

    internal static unsafe ArmBuffer* AsStdAllocator(AoxAllocator* a)
    {
        return (ArmBuffer*)a;
    }

    internal static unsafe ArmBuffer* AsStdAllocatorView(AoxAllocator* a)
    {
        return (ArmBuffer*)a;
    }

    internal static unsafe NodeAllocator* AsStdArx(AoxAllocator* a)
    {
        return (NodeAllocator*)a;
    }

    internal static unsafe NodeAllocator* AsStdArxView(AoxAllocator* a)
    {
        return (NodeAllocator*)a;
    }

    internal static unsafe NodeAllocator* AssignStdArx(NodeAllocator* a, NodeAllocator* _Al)
    {
        return a;
    }

    internal static unsafe GcGiPointCloudFilter* GetPointCloudFilter(PointCloudFilterPtr* a)
    {
        return *(GcGiPointCloudFilter**)a;
    }

    internal static unsafe void AddRefPointCloudFilter(PointCloudFilterPtr* a)
    {
        var pointer = (ulong)(*(GcGiPointCloudFilter**)a);
        if (pointer != 0U)
        {
            gcrxAddRef((GcRxObject*)pointer);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NodeAllocator* CopyAssignStdArx(NodeAllocator* a, NodeAllocator* A_0)
    {
        return a;
    }

    internal static unsafe NodeAllocator* AsStdArxFromAsh(std.AllocatorHolder* a)
    {
        return (NodeAllocator*)a;
    }

    internal static unsafe NodeAllocator* AsStdArxFromAshView(std.AllocatorHolder* a)
    {
        return (NodeAllocator*)a;
    }

    /// <summary>
    /// Overflow is detected before adding. For example, left = ulong.MaxValue - 1 and right = 2
    /// gives 1 &lt; 2, so the overflow HRESULT is returned and *ptResult is unchanged.
    /// </summary>
    internal static unsafe int AddUInt64Checked(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (ulong.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *(long*)ptResult = (long)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Each PassThroughCategory overload returns a unchanged and ignores the category name.
    /// </summary>
    internal static unsafe ATL.PerfCategory01* PassThroughCategory(ATL.PerfCategory01* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory02* PassThroughCategory(ATL.PerfCategory02* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory03* PassThroughCategory(ATL.PerfCategory03* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory04* PassThroughCategory(ATL.PerfCategory04* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory05* PassThroughCategory(ATL.PerfCategory05* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory06* PassThroughCategory(ATL.PerfCategory06* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory07* PassThroughCategory(ATL.PerfCategory07* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory08* PassThroughCategory(ATL.PerfCategory08* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory09* PassThroughCategory(ATL.PerfCategory09* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory10* PassThroughCategory(ATL.PerfCategory10* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory11* PassThroughCategory(ATL.PerfCategory11* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory12* PassThroughCategory(ATL.PerfCategory12* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory13* PassThroughCategory(ATL.PerfCategory13* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory14* PassThroughCategory(ATL.PerfCategory14* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory15* PassThroughCategory(ATL.PerfCategory15* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory16* PassThroughCategory(ATL.PerfCategory16* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory17* PassThroughCategory(ATL.PerfCategory17* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory18* PassThroughCategory(ATL.PerfCategory18* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory19* PassThroughCategory(ATL.PerfCategory19* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory20* PassThroughCategory(ATL.PerfCategory20* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory21* PassThroughCategory(ATL.PerfCategory21* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory22* PassThroughCategory(ATL.PerfCategory22* a, char* pszCategoryName)
    {
        return a;
    }

    internal static unsafe ATL.PerfCategory23* PassThroughCategory(ATL.PerfCategory23* a, char* pszCategoryName)
    {
        return a;
    }

    /// <summary>
    /// A zero left operand gives 0 without dividing. Otherwise the product overflows when
    /// ulong.MaxValue / left &lt; right. For example, 2^32 × 2^32 fails because the quotient is
    /// 2^32 - 1.
    /// </summary>
    internal static unsafe int MultiplyUInt64Checked(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (tLeft == 0L)
        {
            *(long*)ptResult = 0L;
            return 0;
        }
        if (ulong.MaxValue / tLeft < tRight)
        {
            return -2147024362;
        }
        *(long*)ptResult = (long)(tLeft * tRight);
        return 0;
    }

    /// <summary>
    /// Compares against int.MaxValue - tLeft before adding. For example, 2147483600 + 100 fails
    /// because 47 &lt; 100, and *ptResult is not written.
    /// </summary>
    internal static unsafe int AddInt32Checked(int* ptResult, int tLeft, int tRight)
    {
        if (int.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static unsafe void ReleaseAtlArc(ATL.ArcResource* a)
    {
        Module1.ReleaseArcResource((ATL.ArcResource*)a);
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work. For
    /// example, n 13 and nAlign 8 give (13 + 7) &amp; ~7 = 16, and 16 stays 16.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return n + (int)nAlign - 1 & ~(int)(nAlign - 1U);
    }

    /// <summary>
    /// Same check as AddUInt64Checked in 32 bits. For example, 4294967290 + 10 fails because 5 &lt;
    /// 10.
    /// </summary>
    internal static unsafe int AddUInt32Checked(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Elements are 24 bytes apart from the block's base word. For example, index 2 gives base +
    /// 48. There is no bounds check.
    /// </summary>
    internal static unsafe GcDMMWideString* GetWideStringAt(OpaqueBlockG* a, int index)
    {
        return (GcDMMWideString*)(*(byte**)a + index * 24L);
    }

    /// <summary>
    /// Initializes the array by resizing it to zero elements.
    /// </summary>
    internal static unsafe OpaqueBlockG* InitWideStringArray(OpaqueBlockG* a)
    {
        Module1.ResizeWideStringArray((OpaqueBlockG*)a, 0);
        return (OpaqueBlockG*)a;
    }

    /// <summary>
    /// The identity check skips the copy when a block is assigned to itself.
    /// </summary>
    internal static unsafe OpaqueBlockH* AssignIfDifferent(OpaqueBlockH* a, OpaqueBlockH* A_0)
    {
        if (a != A_0)
        {
            Module1.CopyOpaqueBlockH((OpaqueBlockH*)a, (OpaqueBlockH*)A_0);
        }
        return a;
    }

    /// <summary>
    /// Elements are 64 bytes apart; index 2 gives base + 128. There is no bounds check.
    /// </summary>
    internal static unsafe GcDMMEPlotProperty* GetPlotPropertyAt(OpaqueBlockF* a, int index)
    {
        return (GcDMMEPlotProperty*)(*(byte**)a + index * 64L);
    }

    internal static unsafe OpaqueBlockF* InitPlotPropertyArray(OpaqueBlockF* a)
    {
        Module1.ResizePlotPropertyArray((OpaqueBlockF*)a, 0);
        return (OpaqueBlockF*)a;
    }

    internal static unsafe ArmBuffer* ReturnStdArm(ArmBuffer* _Val)
    {
        return (ArmBuffer*)_Val;
    }
}
