/*
 * Stand-in for the CAD host's exports that the ribbon calls (the host's main frame window and
 * its edit controls). The host is not part of this code base: the main frame is taken to be this
 * process's main window, and an edit control is a window of the system "Edit" class.
 */
using System.Text;

namespace Solvania.Internal.Windows
{
    internal static partial class NativeMethods
    {
        /// <summary>The host's main frame window.</summary>
        public static IntPtr gcedGetDalvivoFrameHwnd()
        {
            return System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
        }

        /// <summary>True when the window is one of the host's edit controls.</summary>
        public static bool IsMfcEditControl(IntPtr hWnd)
        {
            StringBuilder className = new StringBuilder(256);
            GetClassName(hWnd, className, className.Capacity);
            return string.Equals(className.ToString(), "Edit", StringComparison.OrdinalIgnoreCase);
        }
    }
}
