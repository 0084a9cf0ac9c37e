/*
 * Names the container that a command control is placed in.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Specifies the hosting environment for user interface command controls.
    /// For example, Ribbon control provides various panels and the tabs
    /// that enclose them. QuickAccessToolBar provides access to user commands
    /// independent of visible panels. Other environment include status bar
    /// and application menu.
    /// </summary>
    [InternalUseOnly]
    public enum RibbonItemHost
    {
        /// <summary>
        /// The values run from 1 to 5 and are not single bits, so despite the hex notation they
        /// cannot be combined as flags. No member is 0, so a default-initialized value matches no
        /// host.
        /// </summary>
        Ribbon = 0x01,
        QuickAccessToolBar = 0x02,
        StatusBar = 0x03,
        ApplicationMenu = 0x04,
        InfoCenter = 0x05
    }
}
