/*
 * Windows constants and functions the info-center's native windows use.
 */
using System.Runtime.InteropServices;

namespace Solvania.Internal.InfoCenter
{
    internal static class NativeWin32
    {
        public const int CS_DBLCLKS = 0x0008;

        public const int WS_CHILD = 0x40000000;
        public const int WS_VISIBLE = 0x10000000;
        public const int WS_CLIPSIBLINGS = 0x04000000;
        public const int WS_CLIPCHILDREN = 0x02000000;

        public const int WS_EX_LEFT = 0x00000000;
        public const int WS_EX_LTRREADING = 0x00000000;

        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_NOZORDER = 0x0004;
        public const int SWP_NOACTIVATE = 0x0010;

        public const int WM_GETOBJECT = 0x003D;

        [DllImport("UIAutomationCore.dll")]
        public static extern IntPtr UiaReturnRawElementProvider(IntPtr hwnd, IntPtr wParam, IntPtr lParam, IntPtr el);
    }

    /// <summary>
    /// Ids of UI Automation.
    /// </summary>
    internal static class UiaCoreApi
    {
        /// <summary>The object id of WM_GETOBJECT that asks for the UI Automation root.</summary>
        public const int UiaRootObjectId = -25;
    }
}
