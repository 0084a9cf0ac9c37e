/*
 * Lets WPF host a native child window. BuildWindowCore creates a window of the class named by
 * s_win32ClassName at the position and size kept in the instance fields. An owner can then set
 * Win32Control to another native handle, and SetWin32ControlSize resizes that handle and records
 * the new size. WndProc answers the UI Automation root-object query. DestroyWindowCore
 * deliberately does not destroy the created window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Solvania.Internal.InfoCenter
{

    /// <summary>
    /// This class is used by the BuildWindowCore method implemented below
    /// its purpose is to ensure that we do not destroy the window before it was created
    /// </summary>
    public partial class ControlHost : HwndHost {
        /// <summary>
        /// Public and Zero until an owner assigns it; SetWin32ControlSize acts on this handle, not
        /// on the window built in BuildWindowCore.
        /// </summary>
        public IntPtr Win32Control;
        [DllImport("user32.dll", SetLastError = true)] internal static extern bool MoveWindow( IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint );
        [DllImport( "user32.dll", CharSet = CharSet.Auto)] public static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags );

        [DllImport( "user32.dll", CharSet = CharSet.Auto)] internal static extern IntPtr CreateWindowEx( int dwExStyle, String lpszClassName, String lpszWindowName, Int32 style, Int32 x, Int32 y, Int32 width, Int32 height, IntPtr hwndParent, IntPtr hMenu, IntPtr hInst, [MarshalAs( UnmanagedType.Struct )] Object pvParam ); 

        [DllImport( "user32.dll", CharSet = CharSet.Auto)] internal static extern bool DestroyWindow( IntPtr hwnd ); 

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="height">control height</param>
        /// <param name="width">control width</param>
        public ControlHost( double height, double width ) {
            // Sizes are truncated to whole pixels, so a height of 22.9 becomes 22; the window is
            // built later from these values at position (0, 0).
            m_width = ( int )width;
            m_height = ( int )height;
            m_top = 0;
            m_left = 0;
            // necessary for proper single window tab stopping and H/T proper focus
            KeyboardNavigation.SetTabIndex( this, 0 );
            KeyboardNavigation.SetIsTabStop( this, true );
        }



        /// <summary>
        /// internal method
        /// This method is invoked by the WPF framework to build up the Win32 Control
        /// </summary>
        /// <param name="hwndParent">the parent handle</param>
        /// <returns>the win32 control handle that has been created</returns>
        protected override HandleRef BuildWindowCore( HandleRef hwndParent ) {

            // Passes no instance handle and no creation data; if creation fails, the zero handle
            // is handed to HwndHost unchanged.
            IntPtr winControlHandle = CreateWindowEx( 
                0, 
                s_win32ClassName,
                null,
                // WS_VISIBLE
                // WS_CHILD
                // WS_CLIPSIBLINGS
                // WS_CLIPCHILDREN
                NativeWin32.WS_VISIBLE | NativeWin32.WS_CHILD | NativeWin32.WS_CLIPSIBLINGS | NativeWin32.WS_CLIPCHILDREN,
                m_left, m_top, m_width, m_height,
                hwndParent.Handle,
                ( IntPtr)0,
                IntPtr.Zero,
                null
            );

            return new HandleRef( this, winControlHandle );
        }

        /// <summary>
        /// internal method
        /// This method is invoked to set the control size
        /// </summary>
        /// <param name="width">new width</param>
        /// <param name="height">new height</param>
        /// <returns>SetWindowPos result</returns>
        public bool SetWin32ControlSize( int width, int height ) {
            // The flags keep the current position, z-order and activation, so only the width and
            // height change.
            bool ret = SetWindowPos( Win32Control,
                ( IntPtr ) 0,
                0, 0, width, height,
                NativeWin32.SWP_NOMOVE | NativeWin32.SWP_NOZORDER | NativeWin32.SWP_NOACTIVATE );
            // The stored size is updated even when SetWindowPos fails, so it records the last
            // request rather than the confirmed size.
            m_width = width;
            m_height = height;
            return ret;
        }

        /// <summary>
        /// internal method
        /// This method is invoked by the WPF framework to emulate a window procedure
        /// hwndHost and our Win32 control communication
        /// </summary>
        /// <param name="hwnd">the window handle</param>
        /// <param name="msg">the message undergoing process</param>
        /// <param name="wParam">the WPARAM of the message</param>
        /// <param name="lParam">the LPARAM of the message</param>
        /// <param name="handled">is this message handled</param>
        /// <returns>the return code of this method</returns>
        protected override IntPtr WndProc( IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled ) {
            if ( msg == NativeWin32.WM_GETOBJECT ) {
                // accessibility support: enable expansion of hwnd, by returning -1
                if ( ( int ) lParam == UiaCoreApi.UiaRootObjectId ) {
                    handled = true;
                    return NativeWin32.UiaReturnRawElementProvider( hwnd, wParam, lParam, ( IntPtr ) ( -1 ) );
                }
            }

            // Other messages return zero and handled is left as it came in.
            return IntPtr.Zero;
        }

        /// <summary>
        /// internal method
        /// This method is invoked to dispose of the win32 control
        /// </summary>
        /// <param name="hwnd">the window handle</param>
        protected override void DestroyWindowCore( HandleRef hwnd ) {
            if ( hwnd.Handle != ( IntPtr ) ( 0 ) ) {
                // Destroying the window could cause reentrancy check failure and manage client to crash.  That,
                // then, is trapped and causes manage client to emit ebug information that cannot clear the assert
                // fail.  Thus we have decided not to release this window, but rathter to throw this few bits over
                // the fence and hope it will be cleaned up by a good system maintainance tool for the OS, somewhere 
                // down the road.
            }
        }
    }
}
