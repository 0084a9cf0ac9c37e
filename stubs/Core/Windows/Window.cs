// Stand-in for the host's Window: a managed wrapper over a native frame window (the main window,
// a document window), and the screen's device-independent scale.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
    public class Window : DisposableWrapper
    {
        protected Window()
        {
        }

        protected internal Window(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        /// <summary>The native window handle; the stand-in's windows have none.</summary>
        public virtual IntPtr Handle => IntPtr.Zero;

        public virtual bool Visible { get; set; }

        public State WindowState { get; set; }

        public enum State
        {
            Normal = 0,
            Minimized = 1,
        }

        /// <summary>Device pixels per device-independent unit; the stand-in screen runs at 96 dpi.</summary>
        public static System.Windows.Vector GetDeviceIndependentScale(IntPtr hWnd) => new System.Windows.Vector(1.0, 1.0);
    }
}
