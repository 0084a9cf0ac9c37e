/*
 * The Windows API and OLE automation functions Module1 calls, declared as the platform imports
 * they are. They run on Windows only.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// A device context obtained from GetDC must be returned through ReleaseDC with the same window
    /// handle.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe HDC__* GetDC(HWND__* hWnd);

    [DllImport("user32.dll")]
    internal static extern unsafe int ReleaseDC(HWND__* hWnd, HDC__* hDC);

    [DllImport("gdi32.dll")]
    internal static extern unsafe int GetDeviceCaps(HDC__* hdc, int index);

    /// <summary>
    /// wParam and lParam are declared as 64-bit integers, the width of WPARAM and LPARAM in a
    /// 64-bit process.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe long SendMessageW(HWND__* hWnd, uint Msg, ulong wParam, long lParam);

    /// <summary>
    /// nMaxCount counts characters including the terminator; the return value is the length copied,
    /// or 0 on failure.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe int GetClassNameW(HWND__* hWnd, char* lpClassName, int nMaxCount);

    [DllImport("user32.dll")]
    internal static extern unsafe int CopyRect(tagRECT* lprcDst, tagRECT* lprcSrc);

    [DllImport("user32.dll")]
    internal static extern unsafe int SetRect(tagRECT* lprc, int xLeft, int yTop, int xRight, int yBottom);

    [DllImport("kernel32.dll")]
    internal static extern uint GetLastError();

    [DllImport("kernel32.dll")]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    /// <summary>
    /// VariantInit marks the VARIANT empty without freeing anything, so it belongs only on
    /// uninitialized memory; VariantClear frees the contents first.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void VariantInit(tagVARIANT* pvarg);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantClear(tagVARIANT* pvarg);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantChangeType(tagVARIANT* pvargDest, tagVARIANT* pvarSrc, ushort wFlags, ushort vt);

    /// <summary>
    /// SysStringLen counts characters and SysStringByteLen counts bytes; both return 0 for a null
    /// BSTR.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe uint SysStringLen(char* pbstr);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe uint SysStringByteLen(char* bstr);

    /// <summary>
    /// With a null psz, the len bytes are left uninitialized; the result is freed with
    /// SysFreeString.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(IntPtr psz, uint len);
}
