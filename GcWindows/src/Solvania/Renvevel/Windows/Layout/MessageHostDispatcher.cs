/*
 * Forwards a raw window message to Win32Message subscribers as an interop MSG. handled is passed
 * by reference so that any subscriber can mark the message handled; with no subscribers it is left
 * as it was. AppActivedEventArgs carries an active flag.
 */
using System;
using System.Linq;
using System.Windows.Interop;

namespace Solvania.Renvevel.Windows.Layout
{
    /// <summary>
    /// This is a static class. It is purpose is to support a win32 message reflect mechanism.
    /// For message can be delived to the dispatch when receive a message from the main window hook.
    /// </summary>
    static internal class MessageHostDispatcher
    {
        public static void RaiseWin32Message(IntPtr hWnd, int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only the window, message and parameters are filled in; the time and point fields
            // stay zero.
            MSG msg = new MSG();
            msg.hwnd = hWnd;
            msg.message = message;
            msg.wParam = wParam;
            msg.lParam = lParam;
            if (Win32Message != null)
            {
                Win32Message(ref msg, ref handled);
            }
        }


        public static event MessageHostEventHandler Win32Message
        ;
    }

    internal class AppActivedEventArgs : EventArgs
    {
        public AppActivedEventArgs(bool active)
        {
            IsActive = active;
        }
        public bool IsActive { get; set; }
    }
}
