/*
 * Lists where the ribbon can sit: docked on one of four edges, or floating.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Describes position of Ribbon control
    /// </summary>
    [InternalUseOnly]
    public enum RibbonDock
    {
        Top,
        Left,
        Right,
        Bottom,
        Floating,
        // Not docked on an edge the ribbon knows.
        None
    };
}
