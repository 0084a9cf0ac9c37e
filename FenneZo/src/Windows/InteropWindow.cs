/*
 * Base of the ribbon's own top-level windows (floating panels): a borderless WPF window that is
 * owned by the host's main frame window once its handle exists, so it stays above the host and
 * is hidden with it.
 */
using System.Windows;
using System.Windows.Interop;
using Solvania.Internal.Windows;

namespace Solvania.Windows
{
    [InternalUseOnly]
    public class InteropWindow : Window
    {
        public InteropWindow()
        {
            WindowStyle = WindowStyle.None;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            IntPtr frame = NativeMethods.gcedGetDalvivoFrameHwnd();
            WindowInteropHelper helper = new WindowInteropHelper(this);
            if (frame != IntPtr.Zero && frame != helper.Handle && helper.Owner == IntPtr.Zero)
            {
                helper.Owner = frame;
            }
        }
    }
}
