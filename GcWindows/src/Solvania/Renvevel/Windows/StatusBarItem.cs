using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
    /// <summary>
    /// The StatusBarMouseDownEventArgs class provides the event data for mouse down events in status bar panes.
    /// </summary>
    public sealed class StatusBarMouseDownEventArgs : EventArgs
    {
        private bool m_doubleclick;
        private int m_x;
        private int m_y;
        private System.Windows.Forms.MouseButtons m_button;

        internal StatusBarMouseDownEventArgs([MarshalAs(UnmanagedType.U1)] bool doubleclick, int x, int y, System.Windows.Forms.MouseButtons button)
        {
            m_doubleclick = doubleclick;
            m_x = x;
            m_y = y;
            m_button = button;
        }

        /// <summary>
        /// Returns a System.Windows.Forms.MouseButtons that represents the mouse button that was pressed.
        /// </summary>
        public System.Windows.Forms.MouseButtons Button => m_button;

        /// <summary>
        /// Returns whether the double-click action was performed on the status bar pane.
        /// </summary>
        public bool DoubleClick
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_doubleclick;
            }
        }

        /// <summary>
        /// Returns the y-coordinate of the mouse during the generating mouse event.
        /// </summary>
        public int Y => m_y;

        /// <summary>
        /// Returns the x-coordinate of the mouse during the generating mouse event.
        /// </summary>
        public int X => m_x;
    }

    /// <summary>
    /// The StatusBarItem class provides the base functionality of both TrayItems and Panes, such as mouse handling.
    /// </summary>
    [Wrapper("AcStatusBarItem")]
    public partial class StatusBarItem : DisposableWrapper
    {
        private StatusBarMouseDownEventHandler m_pMouseDownEvent = null;
        private EventHandler m_pDeletedEvent = null;

        internal static StatusBarItem Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new StatusBarItem(unmanagedPointer, autoDelete);
        }

        internal unsafe GcStatusBarItem* GetImpObj()
        {
            IntPtr intPtr = UnmanagedObject;
            void* result = intPtr.ToPointer();
            GC.KeepAlive(this);
            return (GcStatusBarItem*)result;
        }

        internal void FireMouseDown(StatusBarMouseDownEventArgs e)
        {
            if (m_pMouseDownEvent != null)
            {
                m_pMouseDownEvent(this, e);
            }
        }

        internal void FireDeleted(EventArgs e)
        {
            if (m_pDeletedEvent != null)
            {
                m_pDeletedEvent(this, e);
            }
        }

        /// <summary>
        /// Occurs when the item is removed from the status bar.
        /// </summary>
        public event EventHandler Deleted
        {
            add
            {
                m_pDeletedEvent = (EventHandler)Delegate.Combine(m_pDeletedEvent, value);
                GC.KeepAlive(this);
            }
            remove
            {
                m_pDeletedEvent = (EventHandler)Delegate.Remove(m_pDeletedEvent, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Occurs when a mouse button is pressed over the status bar item.
        /// </summary>
        public event StatusBarMouseDownEventHandler MouseDown
        {
            add
            {
                m_pMouseDownEvent = (StatusBarMouseDownEventHandler)Delegate.Combine(m_pMouseDownEvent, value);
                GC.KeepAlive(this);
            }
            remove
            {
                m_pMouseDownEvent = (StatusBarMouseDownEventHandler)Delegate.Remove(m_pMouseDownEvent, value);
                GC.KeepAlive(this);
            }
        }
    } // class StatusBarItem
} // namespace Solvania.Renvevel.Windows
