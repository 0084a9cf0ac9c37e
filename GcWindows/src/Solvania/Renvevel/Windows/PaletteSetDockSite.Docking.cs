namespace Solvania.Renvevel.Windows {
    using global::System.Windows;

    public sealed unsafe partial class PaletteSetDockSite {
        /// <summary>
        /// Creates the native dock site beside the given palette set, for a docked bar of the given
        /// size in pixels and the given docking style; an earlier site is freed first.
        /// </summary>
        public void Initialize(PaletteSet paletteSet, Size dockedSize, int dockStyle) {
            this.Uninitialize();
            this.m_pCGdUiPaletteSetDockSite = Module1.CreatePaletteSetDockSite(paletteSet.GetImpObj(), (int)dockedSize.Width, (int)dockedSize.Height, dockStyle);
        }

        /// <summary>
        /// The screen rectangle a bar would take if docked at the given screen point; an empty
        /// (0 by 0) rectangle where it cannot dock or no site is present.
        /// </summary>
        public Rect? CanDock(Point screenPoint) {
            if (this.m_pCGdUiPaletteSetDockSite == null)
                return new Rect();
            return Module1.PaletteSetDockSiteCanDock(this.m_pCGdUiPaletteSetDockSite, screenPoint);
        }
    }
}
