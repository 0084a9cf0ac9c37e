/*
 * The other half of ControlHost: the position and size of the native window it creates, the
 * window class of that window, and the event its owner listens to for the hosted window's input.
 */
namespace Solvania.Internal.InfoCenter
{
    public partial class ControlHost
    {
        /// <summary>The window class of the created window: the system's edit box class.</summary>
        private static readonly string s_win32ClassName = "Edit";

        private int m_left;
        private int m_top;
        private int m_width;
        private int m_height;

        /// <summary>Raised for input of the hosted window that its owner handles.</summary>
        public event EventHandler EventPost;
    }
}
