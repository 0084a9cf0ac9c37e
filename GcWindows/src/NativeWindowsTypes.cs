// Placeholders for native Windows, COM and MFC types this module uses: opaque storage, as the other native placeholders of this module.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Eight bytes sit behind one private long, and NativeCppClass marks the type as native C++. As
/// with each Size = 8 struct in this file, managed code can hold or point at the value but reads
/// none of it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AFX_MSGMAP
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CArchive
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CBinaryData
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CBitBinaryData
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CBitmap
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CDataExchange
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CDumpContext
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CFont
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CMenu
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CObject
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct COleDataObject
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CPoint
{
    private long value;
}

/// <summary>
/// Size = 16 is twice the size of the single long field, so the last eight bytes are padding that
/// no member names; the struct is still copied and passed as 16 bytes. _GUID, _variant_t, tagMSG,
/// tagRECT, tagVARIANT and _RTL_CRITICAL_SECTION use the same larger-than-field layout at their own
/// sizes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
public struct CRect
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CWinFormsEventsHelper
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CWnd
{
    private long value;

    /// <summary>
    /// Passes this window's own address, the insert-after window, the new position and size, and
    /// the flags to Module1.SetWindowPos. It returns that call's int unchanged.
    /// </summary>
    public unsafe int SetWindowPos(CWnd* pWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags nFlags)
    {
        // A struct's own address can only be taken inside fixed, because the struct may live
        // inside a movable managed object. The pointer stays valid only for the duration of the
        // call.
        fixed (CWnd* self = &this)
            return Module1.SetWindowPos(self, pWndInsertAfter, x, y, cx, cy, (uint)nFlags);
    }
}

/// <summary>
/// This is a [Flags] enum over uint, so its members combine with |. For example, NoSize | NoMove is
/// 0x0003, and the (uint) cast in SetWindowPos passes that 3 through as is; 0 means no flag is set.
/// </summary>
[System.Flags]
public enum SetWindowPosFlags : uint
{
    NoSize = 0x0001,
    NoMove = 0x0002,
    NoZorder = 0x0004,
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HDC__
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HICON__
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HINSTANCE__
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct HWND__
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
public struct _GUID
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct _bstr_t
{
    private long value;

    /// <summary>
    /// This struct is nested in _bstr_t, so its name is _bstr_t.Data_t. Its eight bytes are
    /// separate from the outer struct's.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct Data_t
    {
        private long value;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
public struct _variant_t
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct tagCREATESTRUCTW
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct tagClipboardInfo
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
public struct tagMSG
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
public struct tagRECT
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
public struct tagVARIANT
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
public struct _RTL_CRITICAL_SECTION
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct COleControlSite
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CControlBar
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CView
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CRuntimeClass
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CArchiveException
{
    private long value;

    /// <summary>
    /// Because this is a const, each compiled caller holds its own copy of the value. Callers in
    /// other assemblies see a change only after they are rebuilt.
    /// </summary>
    public const int endOfFile = 3;
}
