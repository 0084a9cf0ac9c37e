using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    ///
    ///Drag-and-drop options
    ///
    [InternalUseOnly]
    public enum RibbonDragDropOptions
    {
        /// <summary>
        /// No drag-and-drop options
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Disallow dropping Ribbon Panels onto Ribbon Tabs.
        /// When this option is specified, panels can only be stacked or
        /// reordered in the Tab strip.
        /// </summary>
        DisallowPanelDropInTab = 0x01,

        /// <summary>
        /// Panels can be dragged and dropped anywhere.
        /// </summary>
        Enabled = 0x02,
    }
}
