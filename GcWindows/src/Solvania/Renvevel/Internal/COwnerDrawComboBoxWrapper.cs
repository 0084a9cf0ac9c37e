/*
 * A Windows Forms ComboBox subclass that holds two unmanaged pointers and picks a release method
 * from the disposing flag. Both its constructor and its Dispose override make sure the ComboBox
 * base is disposed even when the setup or release step throws. Its DrawItem and MeasureItem events
 * stand in for the base events of the same names, using custom accessors and protected raise
 * methods.
 */
using System;

namespace Solvania.Renvevel.Internal
{
    public class COwnerDrawComboBoxWrapper : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Raw pointers held next to the managed control; the garbage collector neither tracks nor
        /// frees what they point to.
        /// </summary>
        private protected unsafe CWnd* m_pCtrl;
        private protected unsafe CFont* m_pFont;

        private void ReleaseManaged() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        private void ReleaseUnmanaged() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The success flag stays false unless the try body completes, so any throw reaches the
        /// finally block. There the finalizer is suppressed first, so no later Dispose(false) runs
        /// on a half-built object. base.Dispose(true) is then called directly, which skips this
        /// class's override and its ReleaseManaged call.
        /// </summary>
        internal COwnerDrawComboBoxWrapper() {
            bool success = false;
            try {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            } finally {
                if (success == false) {
                    GC.SuppressFinalize(this);
                    base.Dispose(true);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// These declarations hide ComboBox's own DrawItem and MeasureItem events. A subscriber
        /// reaches these accessors only through a reference typed as this class; a ComboBox-typed
        /// reference gets the base events.
        /// </summary>
        public event System.Windows.Forms.DrawItemEventHandler DrawItem {
            add { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
            remove { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
        }

        protected void raise_DrawItem(object value0, System.Windows.Forms.DrawItemEventArgs value1) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public event System.Windows.Forms.MeasureItemEventHandler MeasureItem {
            add { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
            remove { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
        }

        protected void raise_MeasureItem(object value0, System.Windows.Forms.MeasureItemEventArgs value1) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Each finally calls base.Dispose with the same flag, so the ComboBox cleanup still runs
        /// when ReleaseManaged or ReleaseUnmanaged throws; the exception then continues to the
        /// caller.
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    ReleaseManaged();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    ReleaseUnmanaged();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
