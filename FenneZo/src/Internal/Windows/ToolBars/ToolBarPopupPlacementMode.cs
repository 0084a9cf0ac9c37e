/*
 * Chooses whether a toolbar button's popup menu opens below or above. Bottom, with value 0, is the
 * default.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows.ToolBars
{
    /// <summary>
    /// Determines where the button popup menu will be placed
    /// </summary>
    [PublicApi]
    public enum ToolBarPopupPlacementMode
    {
        Bottom = 0,
        Top,
    }
}
