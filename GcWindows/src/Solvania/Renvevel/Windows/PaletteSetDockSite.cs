/*
 * Owns a native dock-site pointer and docks palette sets into it. The pointer starts null, and
 * Dock reports false while it is null. Uninitialize frees the pointer and sets it back to null.
 */
namespace Solvania.Renvevel.Windows {
    using System;
    using System.Windows.Forms;
    using global::System.Security.Permissions;
    using global::Solvania.Renvevel.ApplicationServices;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;

    public sealed unsafe partial class PaletteSetDockSite {
        CGdUiPaletteSetDockSite * m_pCGdUiPaletteSetDockSite;

        public PaletteSetDockSite() {
            this.m_pCGdUiPaletteSetDockSite = null;
        }

        public void Uninitialize() {
            if (this.m_pCGdUiPaletteSetDockSite != null) {
                // Setting the pointer to null after freeing it makes repeated Uninitialize calls
                // do nothing and keeps Dock from using freed memory.
                Module1.delete((void *)this.m_pCGdUiPaletteSetDockSite, 80);
                this.m_pCGdUiPaletteSetDockSite = null;
            }
        }

        /// <summary>
        /// Returns false for a null set, when no native site is present, or when the set has no
        /// native object. Otherwise it returns the result of the native docking call.
        /// </summary>
        public bool Dock(PaletteSet paletteset) {
            GcMgPaletteSet * pSet;
            bool bResult;

            // Unbox the PaletteSet Wrapper into native GcMgPaletteSet.
            if ((null == paletteset)) {
                global::System.GC.KeepAlive(this);
                return false;
            }

            bResult = false;

            if (this.m_pCGdUiPaletteSetDockSite != null) {
                pSet = paletteset.GetImpObj();
                if (pSet != null) {
                    // The native palette set is passed to the docking call cast as a CControlBar.
                    bResult = Module1.DockControlBar(this.m_pCGdUiPaletteSetDockSite, (CControlBar * )pSet);
                }
            }

            global::System.GC.KeepAlive(this);
            return bResult;
        }
    }
}
