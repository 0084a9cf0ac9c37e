// Stand-in for the CAD's native host functions that GcWindows calls and no file declares: services,
// editor and document calls, reactors, system variables, dock sites, native objects and their
// members (the status bar, palettes and document windows are in StatusBar.cs, Palettes.cs and
// DocumentWindows.cs). The host (the stand-in program) has no drawing, windows or native objects, so the
// functions keep the service table and report what they were asked to do; queries for native things
// answer "none". Names starting gc and getPanelDisableFromCmd, GetMinTabCtrlWidth,
// ShouldHideInputMethodSwitch, cto and __ExceptionPtrDestroy are the ones the code calls; the other
// names are this stand-in's, for the host's work that the bridge's missing halves hand on.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Windows.Data;

internal partial class Module1
{
    static readonly Dictionary<int, IntPtr> s_services = new Dictionary<int, IntPtr>();
    static readonly Dictionary<int, IntPtr> s_reservedStrings = new Dictionary<int, IntPtr>();

    /// <summary>Writes what the host was asked to do on the host's console.</summary>
    internal static void Trace(string what)
    {
        Console.WriteLine("  [native] " + what);
    }

    internal static unsafe void gcrxSetService(int serviceId, GcRxObject* service)
    {
        Trace("gcrxSetService(" + serviceId + ", " + (service == null ? "null" : "service") + ")");
        if (service == null)
            s_services.Remove(serviceId);
        else
            s_services[serviceId] = new IntPtr(service);
    }

    internal static unsafe GcRxObject* gcrxGetService(int serviceId)
    {
        s_services.TryGetValue(serviceId, out IntPtr service);
        return (GcRxObject*)service.ToPointer();
    }

    internal static void gcrxAddRef(ulong rxObject)
    {
    }

    internal static void gcrxRelease(ulong rxObject)
    {
    }

    internal static unsafe void SynQATCuiData(string menuGroupName, int index, bool isAdd, EHcRibbonItemType type, CHcRibbonItem* ribbonItem)
    {
        Trace("SynQATCuiData(" + menuGroupName + ", " + index + ", " + (isAdd ? "add" : "remove") + ", " + type
            + ", id " + new string(ribbonItem->mElementId) + ", text \"" + new string(ribbonItem->mText) + "\", command " + new string(ribbonItem->mCommand)
            + ", " + ribbonItem->mButtonStyle + ", " + ribbonItem->mBehavior + ", " + ribbonItem->mListStyle
            + ", " + ribbonItem->mSeparatorStyle + ", " + ribbonItem->mDisplayMode + ")");
    }

    internal static unsafe void* gCurDocCtx() => null;

    internal static unsafe void* gDocMgrCtx() => null;

    internal static unsafe bool gcedCmdLookup2(char* cmdStr, bool globalLookup, GcEdCommandStruc* retStruc, int flags) => false;

    internal static int gcedTextScr()
    {
        Trace("gcedTextScr()");
        return 0;
    }

    internal static int gcedGraphScr()
    {
        Trace("gcedGraphScr()");
        return 0;
    }

    internal static void gcedPostCommandPrompt() => Trace("gcedPostCommandPrompt()");

    internal static void gcedUpdateDisplay() => Trace("gcedUpdateDisplay()");

    internal static bool gcedTrackToolbar(int x, int y)
    {
        Trace("gcedTrackToolbar(" + x + ", " + y + ")");
        return false;
    }

    internal static int getPanelDisableFromCmd() => 0;

    internal static int GetMinTabCtrlWidth() => 0;

    internal static bool ShouldHideInputMethodSwitch() => false;

    internal static unsafe void cto(ATL.CHgLayoutInfo* info)
    {
    }

    internal static unsafe void __ExceptionPtrDestroy(void* exceptionPtr)
    {
    }

    /// <summary>The host's reserved names (ByLayer, ByBlock, ...), as native strings that live as long as the process.</summary>
    internal static unsafe char* gcdbGetReservedString(GcDb.reservedStringEnumType kind, bool localized)
    {
        if (!s_reservedStrings.TryGetValue((int)kind, out IntPtr text))
        {
            string name = kind == GcDb.reservedStringEnumType.RESERVED_BYLAYER_enum ? "ByLayer"
                : kind == GcDb.reservedStringEnumType.RESERVED_BYBLOCK_enum ? "ByBlock" : "Default";
            text = Marshal.StringToHGlobalUni(name);
            s_reservedStrings[(int)kind] = text;
        }
        return (char*)text.ToPointer();
    }

    internal static IntPtr gcdbEntNext(IntPtr entity, bool skipSubEnts) => IntPtr.Zero;

    internal static int gcedStatusBarServiceIsReady() => 0;

    internal static unsafe void* gcediGetStatusBarContainer() => null;

    internal static void gcediSetStatusBarContainerHeight(int height) => Trace("gcediSetStatusBarContainerHeight(" + height + ")");

    internal static unsafe CView* gcedGetDalvivoDwgView() => null;

    internal static void gcedExecuteApplicationStatusBarMenu(int id) => Trace("gcedExecuteApplicationStatusBarMenu(" + id + ")");

    internal static void gcedRestoreStatusBar() => Trace("gcedRestoreStatusBar()");

    internal static void gcedSetStatusBarProgressMeterPos(int pos) => Trace("gcedSetStatusBarProgressMeterPos(" + pos + ")");

    internal static void gcedPostCommand(string command, bool synchronous)
    {
        Trace("gcedPostCommand(\"" + command + "\", " + (synchronous ? "synchronous" : "queued") + ")");
        RunCommandInActiveDocument(command);
    }

    internal static void gcedDoCommand(string command, bool inProgress, bool activate, bool wrapUpInactive, bool echo) =>
        Trace("gcedDoCommand(\"" + command + "\")");

    internal static void gcedSetViewportConfiguration(string configuration) =>
        Trace("gcedSetViewportConfiguration(" + configuration + ")");

    internal static void ShowAlertMessage(string title, DalvivoRibbonMessageBox message, ulong style) =>
        Trace("ShowAlertMessage(" + message + ")");

    internal static unsafe void ExecuteTableCellOption(GcUITableCellSvr* service, int option) =>
        Trace("ExecuteTableCellOption(" + option + ")");

    internal static void SetSunDateTime(double date, double time) => Trace("SetSunDateTime(" + date + ", " + time + ")");

    // The block editor: the stand-in host edits no block.
    internal static string GetEditedBlockName() => string.Empty;
    internal static bool IsBlockAuthorPaletteVisible() => false;
    internal static string[] GetVisibilityStates(out string current)
    {
        current = null;
        return null;
    }

    // The fonts the host offers (name, TrueType): the stand-in offers none.
    internal static IEnumerable<KeyValuePair<string, bool>> GetFonts() => new KeyValuePair<string, bool>[0];

    // The colour settings of the host's colour manager: the stand-in has none.
    internal static IEnumerable<KeyValuePair<string, uint>> GetColorSettings() => new KeyValuePair<string, uint>[0];
    internal static uint GetColorSettingValue(uint id) => 0;
    internal static unsafe Solvania.Renvevel.Windows.Data.CColorSettingReactor* AddColorSettingReactor(ColorSettings settings) => null;
    internal static unsafe void RemoveColorSettingReactor(Solvania.Renvevel.Windows.Data.CColorSettingReactor* reactor) { }
    internal static unsafe void DeleteContextMenuExtension(Solvania.Renvevel.Windows.ContextMenuExtImpl* extension) { }

    // Reactors: the host would notify the managed side through them; the stand-in has nothing to report
    // through these (the document window manager's is in DocumentWindows.cs).
    internal static unsafe CApplicationReactorImplEx* CreateApplicationReactor() => null;
    internal static unsafe void DeleteApplicationReactor(CApplicationReactorImplEx* reactor) { }
    internal static unsafe Solvania.Renvevel.Windows.GcMgApDocWindowReactor* CreateDocWindowReactor(GcApDocWindow* docWindow) => null;
    internal static unsafe void DeleteDocWindowReactor(Solvania.Renvevel.Windows.GcMgApDocWindowReactor* reactor) { }
    internal static unsafe void RemoveObjectReactor(GcDiDynamicObject* item, GcDiObjectReactor* reactor) { }
    internal static unsafe void ReleaseUnknown(IUnknown* unknown) { }

    // Native objects and their members: the stand-in holds none.
    internal static unsafe IntPtr GetDynamicObjectId(GcDiDynamicObject* item) => IntPtr.Zero;
    internal static unsafe Solvania.Renvevel.Colors.Transparency GetDynamicObjectTransparency(GcDiDynamicObject* item) =>
        new Solvania.Renvevel.Colors.Transparency(Solvania.Renvevel.Colors.TransparencyMethod.ByLayer);
    internal static unsafe void ResetMemberIterator(GcRxMemberIterator* iterator) { }
    internal static unsafe GcRxPropertyBase* NextMember(GcRxMemberIterator* iterator) => null;
    internal static unsafe void DeleteMemberIterator(GcRxMemberIterator* iterator) { }
    internal static unsafe void ReleaseRxObject(GcRxObject* rxObject) { }
    internal static unsafe string GetMemberName(GcRxPropertyBase* property) => "";
    internal static unsafe object GetMemberValue(GcRxPropertyBase* property, GcRxObject* rxObject) => null;
    internal static unsafe void SetMemberValue(GcRxPropertyBase* property, GcRxObject* rxObject, object value) { }
    internal static string[] GetHatchPatternNames(HatchPatterns.HatchPatternKind kind) => new string[0];

    internal static unsafe bool DockControlBar(CGdUiPaletteSetDockSite* dockSite, CControlBar* controlBar) => false;
}
