/*
 * Declares the event arguments' private list of MenuItem entries.
 */
using System.Collections.Generic;

namespace Solvania.Renvevel.Windows
{
    public sealed partial class PaletteAddContextMenuEventArgs
    {
        private List<MenuItem> m_menuitems;
    }
}
