/*
 * The Windows API calls of the shell (user32, gdi32, dwmapi, imm32) as [DllImport] declarations,
 * with the structures, messages and styles the callers name. The WM_DALVIVO_* messages are the
 * main frame's own: the shell posts them to the frame's window, which redraws its caption, moves
 * the quick access toolbar or shows the ribbon.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Solvania.Renvevel.Internal.Windows
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Window-message numbers kept as plain ints for callers that compare or send raw ids;
        /// WinMsg, WindowsSysMessages and WindowsMessages repeat some of the same numbers as enum
        /// members.
        /// </summary>
        public const int WM_SIZE = 0x0005;
        public const int WM_MOVE = 0x0003;

        /// <summary>
        /// Field order follows the Win32 RECT layout, which Sequential layout keeps, so
        /// GetWindowRect and GetClientRect can fill it through out; Right and Bottom are edges, so
        /// width is Right minus Left.
        /// </summary>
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

        /// <summary>
        /// Mirrors the Win32 WINDOWPOS structure field by field; the fields are read from native
        /// memory in this order, so they must not be reordered.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public uint flags;
        }

        /// <summary>
        /// Passed by ref to DwmExtendFrameIntoClientArea; the toolbar service sets only
        /// cxTopHeight, so the frame reaches into that window at its top edge alone.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MARGINS
        {
            public int cxLeftWidth;
            public int cxRightWidth;
            public int cxTopHeight;
            public int cxBottomHeight;
        }

        /// <summary>
        /// WM_USER is the first number Windows leaves to applications, so the frame's own messages
        /// sit above it: WM_USER + 0x701 is 0xB01, and the next three follow at 0xB02, 0xB03 and
        /// 0xB04.
        /// </summary>
        public enum WinMsg
        {
            WM_KEYDOWN = 0x0100,
            WM_SYSKEYDOWN = 0x0104,
            WM_USER = 0x0400,
            WM_DALVIVO_REDRAWRIBBON = WM_USER + 0x701,
            WM_DALVIVO_WSQATLOCATION = WM_USER + 0x702,
            WM_DALVIVO_WORKSPACERIBBONSHOW = WM_USER + 0x703,
            WM_DALVIVO_CREATEQATBAR = WM_USER + 0x704,
        }

        public enum WindowStyles
        {
            /// <summary>
            /// 0x80000000 is above int.MaxValue, so the unchecked cast keeps the bit pattern as a
            /// negative int; cast back to int it is the popup style the toolbar window is created
            /// with.
            /// </summary>
            WS_POPUP = unchecked((int)0x80000000),
        }

        public enum WindowStatus
        {
            /// <summary>
            /// Passed to ShowWindow to hide a window.
            /// </summary>
            SW_HIDE = 0,
        }

        public enum SpecialWindowHandles
        {
            HWND_TOP = 0,
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Convenience overload taking z-order and flags as int: the handle value is wrapped in an
        /// IntPtr and the flags reinterpreted as uint before the native import is called.
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags)
        {
            return SetWindowPos(hWnd, new IntPtr(hWndInsertAfter), X, Y, cx, cy, (uint)uFlags);
        }

        /// <summary>
        /// Same as the int overload for the HwndInsertAfter enum; HWND_TOP is 0, which places the
        /// window at the top of the z-order.
        /// </summary>
        public static bool SetWindowPos(IntPtr hWnd, HwndInsertAfter hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags)
        {
            return SetWindowPos(hWnd, new IntPtr((int)hWndInsertAfter), X, Y, cx, cy, (uint)uFlags);
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Lets callers pass a plain int wParam, as AsyncUpdateCaption does with its location flag.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, IntPtr lParam)
        {
            return SendMessage(hWnd, Msg, new IntPtr(wParam), lParam);
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// Returns the id of the thread that created the window and writes the owning process id to
        /// the out argument.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetCursorPos(out POINT lpPoint);

        /// <summary>The cursor's position on the screen, in pixels.</summary>
        public static Point GetCursorPos()
        {
            // No DPI scaling is applied, so the Point holds device pixels rather than WPF
            // device-independent units.
            GetCursorPos(out POINT point);
            return new Point(point.X, point.Y);
        }

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Returns an HRESULT, 0 on success, not a BOOL, so it carries no Bool marshalling
        /// attribute.
        /// </summary>
        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        /// <summary>
        /// A context taken with ImmGetContext is handed back with ImmReleaseContext for the same
        /// window once ImmGetOpenStatus or other calls on it are done.
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hWnd);

        [DllImport("imm32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ImmGetOpenStatus(IntPtr hIMC);

        [DllImport("imm32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);
    }

    /// <summary>Window styles of the HwndSource windows the shell creates.</summary>
    [Flags]
    internal enum WindowStyles
    {
        /// <summary>
        /// [Flags] lets members be combined with |, as MenuServices does with WS_VISIBLE | WS_CHILD
        /// for its child window; this namespace-level enum is a different type from
        /// NativeMethods.WindowStyles, which holds WS_POPUP.
        /// </summary>
        WS_CHILD = 0x40000000,
        WS_VISIBLE = 0x10000000,
        WS_CLIPCHILDREN = 0x02000000,
    }

    /// <summary>Where SetWindowPos puts a window in the z-order.</summary>
    internal enum HwndInsertAfter
    {
        HWND_TOP = 0,
    }

    /// <summary>Window messages sent to the main frame.</summary>
    internal enum WindowsSysMessages
    {
        WM_SIZE = 0x0005,
    }

    /// <summary>Keyboard messages the command line reads from the message loop.</summary>
    internal enum WindowsMessages
    {
        /// <summary>
        /// Standard Win32 keyboard message ids; WM_SYSKEYDOWN arrives for keys pressed together
        /// with Alt, and for F10.
        /// </summary>
        WM_KEYDOWN = 0x0100,
        WM_KEYUP = 0x0101,
        WM_CHAR = 0x0102,
        WM_SYSKEYDOWN = 0x0104,
    }

    /// <summary>Window margins: left, right, top and bottom.</summary>
    internal struct Margins
    {
        /// <summary>
        /// Same field order as NativeMethods.MARGINS (left, right, top, bottom), but a separate
        /// managed type; the constructor takes its arguments in that same order.
        /// </summary>
        public int Left;
        public int Right;
        public int Top;
        public int Bottom;

        public Margins(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }
    }
}
