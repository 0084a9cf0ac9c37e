/*
 * Chooses the fade effect for a newly added ribbon panel. None, with value 0, is the default.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Defines animation style of new ribbon panel towards the
    /// end of the ribbon tab.
    /// </summary>
    [InternalUseOnly]
    public enum RibbonPanelAnimationMode
    {
        None = 0x00,
        RedFade = 0x01,
        GreenFade = 0x02
    }
}
