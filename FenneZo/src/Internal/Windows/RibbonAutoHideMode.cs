using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Describes Ribbon is Auto-Hide mode
    /// </summary>
    [InternalUseOnly]
    public enum RibbonAutoHideMode
    {
        /// <summary>
        /// No Auto-Hide mode active. Ribbon is visible.
        /// </summary>
        None                    = 0x00,

        /// <summary>
        /// Hide the Panel Bar
        /// </summary>
        HidePanelBar            = 0x01,

        /// <summary>
        /// Hide the Panel
        /// </summary>
        HidePanel               = 0x02,

        /// <summary>
        /// Collapse the Panels and Panel Titles
        /// </summary>
        CollapsePanels          = 0x03,

        /// <summary>
        /// Auto-Hide enabled.
        /// </summary>
        Enable                  = 0x04,
    };
}
