/*
 * The Windows API functions the ribbon's popups, key tips and DPI code call, as [DllImport]
 * declarations, with a few helpers built on them. The CAD host's own exports are in
 * NativeMethods.Host.cs.
 */
using System.Runtime.InteropServices;

namespace Solvania.Internal.Windows
{
    internal static partial class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        public enum HookType
        {
            WH_CBT = 5
        }

        public delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The delegate passed here must stay referenced by the caller until UnhookWindowsHookEx
        /// runs. Otherwise the garbage collector can free it while Windows still calls into it.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetWindowsHookEx(HookType hookType, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// A hook procedure passes each event on to the next hook through this, using the handle
        /// SetWindowsHookEx returned.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Gives the id of the calling thread, the kind of value SetWindowsHookEx takes as
        /// dwThreadId to hook only one thread.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong32(IntPtr hWnd, int nIndex);

        /// <summary>
        /// 32-bit user32.dll does not export GetWindowLongPtr or SetWindowLongPtr, so only the
        /// wrappers below, which check the pointer size first, may call these entry points.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr")]
        private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr")]
        private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        public static IntPtr GetWindowLongPtr(IntPtr hWnd, int nIndex)
        {
            // On a 32-bit process IntPtr.Size is 4, so the 32-bit int result is widened into an
            // IntPtr.
            return IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, nIndex) : new IntPtr(GetWindowLong32(hWnd, nIndex));
        }

        public static IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
        {
            // On 32-bit the new value must fit in an int, which it does because IntPtr is four
            // bytes there.
            return IntPtr.Size == 8 ? SetWindowLongPtr64(hWnd, nIndex, dwNewLong) : new IntPtr(SetWindowLong32(hWnd, nIndex, dwNewLong.ToInt32()));
        }

        /// <summary>
        /// Lets callers pass an int style, such as a value read from GWL_STYLE, without building
        /// the IntPtr themselves.
        /// </summary>
        public static IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            return SetWindowLongPtr(hWnd, nIndex, new IntPtr(dwNewLong));
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool GetCursorPos(out POINT lpPoint);

        [DllImport("user32.dll")]
        public static extern IntPtr GetCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        [DllImport("user32.dll")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsWindowEnabled(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// The caller sizes the StringBuilder and passes that capacity as nMaxCount. The return
        /// value is the number of characters copied, or 0 on failure.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(IntPtr hWnd, System.Text.StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// A DC made by CreateDC must be released with DeleteDC once GetDeviceCaps has been read.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>True when the window has the WS_POPUP style.</summary>
        public static bool HasPopupStyle(IntPtr hWnd)
        {
            // On 32-bit the style comes back as an int, and ToInt64 sign-extends it. With WS_POPUP
            // set, the int -2147483648 becomes 0xFFFFFFFF80000000, and masking it with 0x80000000
            // still gives a nonzero result.
            return (GetWindowLongPtr(hWnd, NativeConstants.GWL_STYLE).ToInt64() & NativeConstants.WS_POPUP) != 0;
        }

        /// <summary>
        /// The nearest window, hWnd itself or one of its parents, that has the popup style, or
        /// IntPtr.Zero.
        /// </summary>
        public static IntPtr GetContainPopup(IntPtr hWnd)
        {
            // Starts with hWnd itself, so a popup window returns itself.
            while (hWnd != IntPtr.Zero)
            {
                if (HasPopupStyle(hWnd))
                {
                    return hWnd;
                }
                // Climbs one level. The loop ends once GetParent returns IntPtr.Zero, which is
                // when the top of the chain is reached with no popup found.
                hWnd = GetParent(hWnd);
            }
            return IntPtr.Zero;
        }

        /// <summary>True when the window belongs to this process.</summary>
        public static bool IsWindowInCurrentProcess(IntPtr hWnd)
        {
            int processId;
            // Only the process id is kept; the thread id that the call returns is discarded.
            GetWindowThreadProcessId(hWnd, out processId);
            return processId == System.Diagnostics.Process.GetCurrentProcess().Id;
        }
    }

    /// <summary>
    /// Windows constants used with NativeMethods.
    /// </summary>
    internal static class NativeConstants
    {
        public const int TRUE = 1;
        public const int FALSE = 0;

        /// <summary>
        /// Index values for GetWindowLongPtr and SetWindowLongPtr: the window style, the extended
        /// style, and the parent or owner handle.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int GWL_EXSTYLE = -20;
        public const int GWL_HWNDPARENT = -8;

        /// <summary>
        /// Declared long so that the top bit stays positive when masked against the 64-bit value in
        /// HasPopupStyle.
        /// </summary>
        public const long WS_POPUP = 0x80000000L;

        /// <summary>
        /// As the hWndInsertAfter argument of SetWindowPos, this places the window above all
        /// non-topmost windows.
        /// </summary>
        public static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

        /// <summary>
        /// SetWindowPos flags, combined with |. NOSIZE ignores cx and cy, NOMOVE ignores x and y,
        /// and NOACTIVATE leaves activation unchanged.
        /// </summary>
        public const int SWP_NOSIZE = 0x0001;
        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_NOACTIVATE = 0x0010;
    }
}
