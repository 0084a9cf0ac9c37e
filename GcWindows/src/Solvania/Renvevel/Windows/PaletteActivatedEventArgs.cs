/*
 * Carries the palette that became active and the one that lost activation; both are stored as
 * passed and returned unchanged.
 */
using System;

namespace Solvania.Renvevel.Windows
{
    public sealed class PaletteActivatedEventArgs : EventArgs
    {
        private Palette m_activated;
        private Palette m_deactivated;

        public PaletteActivatedEventArgs(Palette activated, Palette deactivated)
        {
            this.m_activated = activated;
            this.m_deactivated = deactivated;
        }

        public Palette Deactivated => this.m_deactivated;

        public Palette Activated => this.m_activated;
    }
}
