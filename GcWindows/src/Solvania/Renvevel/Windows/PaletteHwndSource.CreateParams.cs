namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::System.Windows.Interop;

    internal partial class GcPaletteHwndSource {
        /// <summary>
        /// The parameters of a visible child window of the native palette window.
        /// </summary>
        static unsafe new HwndSourceParameters CreateParams(HWND__ * hParent) {
            const int WS_CHILD = 0x40000000;
            const int WS_VISIBLE = 0x10000000;
            var parameters = new HwndSourceParameters("GcPaletteHwndSource");
            parameters.ParentWindow = new IntPtr(hParent);
            parameters.WindowStyle = WS_CHILD | WS_VISIBLE;
            return parameters;
        }
    }
}
