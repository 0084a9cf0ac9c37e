/*
 * Elements that move a key tip placed on them, given the side of the panel title bar.
 */
using System.Windows;

namespace Solvania.Private.Windows
{
    internal interface IKeyTipPlacementTarget
    {
        Rect AdjustKeyTipLocation(PanelTitleBarDock dock, Rect keyTipRect);
    }
}
