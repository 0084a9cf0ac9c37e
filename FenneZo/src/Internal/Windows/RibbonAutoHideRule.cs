/*
 * Lists the public auto-hide rules for the ribbon and extends them with an internal-only value
 * that continues the same numbering.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Defines which rule is used by Ribbon to determine
    /// Auto-Hide state.
    /// "Cycle Through All" means that the ribbon can be collapsed
    /// down to tabs, panel titles, and panel buttons.
    /// "Hide to Tabs" means that the ribbon collapses down to only
    /// showing the panel tabs. "Hide to Panel Titles" sets the minimized state
    /// to only show the panel titles. "Hide to Panel Buttons" sets the minimized
    /// ribbon state to only show the panel buttons.
    /// </summary>
    [InternalUseOnly]
    public enum RibbonAutoHideRule
    {
        /// <summary>
        /// Values run from 0 to 3 in declaration order. RibbonAutoHideRuleEx.NoHide is defined as
        /// HideToPanelButtons + 1, which is 4, so a member added after HideToPanelButtons would
        /// share that value with NoHide.
        /// </summary>
        CycleThroughAll,
        HideToTabs,
        HideToPanelTitles,
        HideToPanelButtons,

        /// <summary>
        /// The rule of a ribbon whose tab bar double-click cycles the modes. Its value follows
        /// RibbonAutoHideRuleEx.NoHide, so it shares no value with the rules above.
        /// </summary>
        UseTabBarDoubleClick = RibbonAutoHideRuleEx.NoHide + 1
    };

    /// <summary>
    /// Internal use Ribbon Auto-Hide Rule settings
    /// </summary>
    [InternalUseOnly]
    internal enum RibbonAutoHideRuleEx
    {
        // Ribbon control does not have an auto-hide rule.
        // Panel bar is not auto-hidden.  It is always displayed.
        NoHide                  = RibbonAutoHideRule.HideToPanelButtons + 1,
    };
}
