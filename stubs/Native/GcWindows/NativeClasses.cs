// Stand-in for the CAD's native classes whose static functions GcWindows calls: the window map of the
// application framework, the runtime-type model and the member factory of database objects. The
// stand-in host has no native windows or objects.
internal static unsafe class AcdbGlobal
{
    internal static CWnd* GetCWndPtr(HWND__* hWnd) => null;
}

internal static unsafe class GcModel
{
    internal static bool IsDerivedFrom(GcRxObject* obj, GcRxClass* cls) => false;
}

internal static unsafe class GcRxSpecialMemberFactory
{
    internal static GcRxMemberIterator* CreateGcRxMemberIterators(GcDbObject* obj) => null;
}

internal partial class Module1
{
    internal static unsafe GcRxClass* GetObjectClassDescriptor() => null;

    internal static unsafe int SetWindowPos(CWnd* window, CWnd* insertAfter, int x, int y, int cx, int cy, uint flags) => 0;

    internal static string[] GetWorkspaceNames() => new string[0];

    internal static string[] ShowOpenFileDialog(string title, string defaultName, string extension, string dialogName, int flags) => null;
}
