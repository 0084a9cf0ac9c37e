/*
 * Identifies which ribbon part a context menu command came from. None is 0, the default.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Describes source of ribbon context menu command
    /// </summary>
    [InternalUseOnly]
    public enum RibbonContextMenuTarget
    {
        None,
        Tab,
        Panel,
        PanelFrame,
        Item
    };
}
