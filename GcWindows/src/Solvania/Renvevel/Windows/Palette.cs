/*
 * Links managed palette objects to native palette-set state. Palette identifies one palette by its
 * index within a PaletteSet, and resolves a native palette pointer to that index when built from
 * one. PaletteSetEnumerator walks a set by index, and GcPaletteHwndSource hosts a WPF visual
 * inside a native parent window and claims all keyboard input for it. PaletteSetMenuIdGenerator
 * hands out increasing menu ids from one shared static counter.
 */
namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::System.Drawing;
    using global::System.Windows.Forms;
    using global::System.Windows.Interop;
    using global::Solvania.Renvevel.ApplicationServices;
    using global::Solvania.Renvevel.DatabaseServices;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;

    [WrapperAttribute("AdUiPalette")]
    public sealed unsafe class Palette {
        PaletteSet m_set;
        CGdUiPalette * m_pPal;
        /// <summary>
        /// This is the position within m_set. It identifies the same palette only while no palette
        /// is inserted or removed ahead of it.
        /// </summary>
        int m_index;

        internal Palette(PaletteSet set, int index) {
            this.m_set = set;
            this.m_index = index;
        }

        /// <summary>
        /// The constructor searches the set's native palettes linearly by pointer identity; if pPal
        /// is the third palette, m_index becomes 2. A pointer that is not in the set throws
        /// ArgumentOutOfRangeException, so a Palette is never built with an unknown index.
        /// </summary>
        internal Palette(PaletteSet set, CGdUiPalette * pPal) {
            int num;
            int nPal;
            CGdUiPaletteSet * ppaletteset;

            this.m_set = set;
            ppaletteset = (CGdUiPaletteSet *)this.m_set.GetImpObj();
            nPal = Module1.GetPaletteCount(ppaletteset);
            for (num = 0; num < nPal; num++) {
                if (Module1.GetPalette(ppaletteset, num) == pPal) {
                    this.m_index = num;
                    global::System.GC.KeepAlive(this);
                    return;
                }
            }

            throw new ArgumentOutOfRangeException();
        }

        public PaletteSet PaletteSet {
            get {
                return this.m_set;
            }
        }
    }

    internal partial class GcPaletteHwndSource : HwndSource {
        const int WM_GETDLGCODE = 0x0087;
        const int DLGC_WANTALLKEYS = 0x0004;

        /// <summary>
        /// The base constructor receives parameters built from hParent before this body runs. If
        /// setting the root visual or adding the hook throws, the finally block disposes the partly
        /// built source so its window is released, and the exception still propagates.
        /// </summary>
        public unsafe GcPaletteHwndSource(HWND__ * hParent, global::System.Windows.Media.Visual root)
            : base(CreateParams(hParent)) {
            bool success = false;
            try {
                base.RootVisual = root;
                base.AddHook(new HwndSourceHook(HwndHook));
                success = true;
            }
            finally {
                if (!success) {
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// Answering WM_GETDLGCODE with DLGC_WANTALLKEYS stops the native dialog manager from
        /// taking keys such as Tab and Enter, so they reach the WPF content. Every other message
        /// returns zero unhandled and gets default processing.
        /// </summary>
        IntPtr HwndHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
            if (msg == WM_GETDLGCODE) {
                handled = true;
                IntPtr result = new IntPtr(DLGC_WANTALLKEYS);
                global::System.GC.KeepAlive(this);
                return result;
            }

            return IntPtr.Zero;
        }
    }

    internal class PaletteSetMenuIdGenerator : Menu {
        /// <summary>
        /// This is the first id handed out after type initialization or after ResetId; later ids
        /// count up by one.
        /// </summary>
        const uint FirstMenuId = 37330;
        /// <summary>
        /// The field is static, so every generator instance shares this one counter.
        /// </summary>
        static uint m_menuID;

        static PaletteSetMenuIdGenerator() {
            m_menuID = FirstMenuId;
        }

        /// <summary>
        /// The post-increment returns the current value and then advances it: the first call gives
        /// 37330 and the second gives 37331.
        /// </summary>
        internal override uint IssueMenuId() {
            return (m_menuID++);
        }

        public PaletteSetMenuIdGenerator() {
        }

        /// <summary>
        /// This puts the counter back to FirstMenuId, so ids issued afterwards repeat ones handed
        /// out earlier.
        /// </summary>
        public static void ResetId() {
            m_menuID = FirstMenuId;
        }
    }

    internal class PaletteSetEnumerator : global::System.Collections.IEnumerator {
        PaletteSet m_set;
        int m_i;

        protected internal PaletteSetEnumerator(PaletteSet set) {
            this.m_set = set;
            // The enumerator starts before the first element, as IEnumerator expects, so MoveNext
            // must be called before Current.
            this.m_i = -1;
        }

        public virtual bool MoveNext() {
            this.m_i = this.m_i + 1;
            // Count is read again on every step, so the walk follows the set's current size.
            bool hasNext = this.m_i < this.m_set.Count;
            global::System.GC.KeepAlive(this);
            return hasNext;
        }

        public virtual void Reset() {
            this.m_i = -1;
        }

        public virtual Object Current {
            get {
                // Current throws InvalidOperationException both before the first MoveNext and
                // after MoveNext has returned false.
                if (this.m_i >= 0) {
                    int i = this.m_i;
                    if (i < this.m_set.Count) {
                        Palette palette = this.m_set[i];
                        global::System.GC.KeepAlive(this);
                        return palette;
                    }
                }

                throw new InvalidOperationException();
            }
        }
    }
}
