using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// RibbonVisibilityMode is used for the RibbonVisibilityMode
    /// property of a RibbonPanelView. The enumerators define where
    /// the RibbonPanelView will show on the Ribbon.
    /// </summary>
    [InternalUseOnly]
    internal enum RibbonVisibilityMode
    {
        // Ribbon in no hide mode.
        NoHide = 0x00,

        // No Document mode for a ribbon.
        NoDoc = 0x01,

        // Ribbon is minimized to only the PanelBar.
        NoRibbon = 0x02,

        // Ribbon shown: the no hide mode.
        Visible = NoHide,

        // Ribbon collapsed (no document open, or the workspace does not show it).
        Collapsed = 0x03,

        // Ribbon removed (clean screen, or no customization loaded).
        Removed = 0x04
    };
}
