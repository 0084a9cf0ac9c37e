/*
 * Describes how a ribbon toolbar can be customized. It covers the items whose visibility the user
 * may change, whether their positions are fixed and whether the user controls the content. It also
 * gives the single command or several commands that open the control for changes, plus the caption
 * and popup placement of the customize menu.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows.ToolBars
{
    /// <summary>
    /// Customization settings for the InRibbon visibility toolbar.
    /// </summary>
    [PublicApi]
    public interface IToolBarCustomization
    {
        [PublicApi]
        bool AreCustomizeVisibilityItemPositionsFixed { get; }

        [PublicApi]
        bool CanUserControlContent { get; }

        /// <summary>
        /// Gets the string used to describe the customize menu button.
        /// </summary>
        [PublicApi]
        string CustomizeCaption { get; }

        /// <summary>
        /// HasCustomizeCommand and CustomizeCommand are separate members, so callers can check for
        /// a command before reading it.
        /// </summary>
        [PublicApi]
        bool HasCustomizeCommand { get; }

        /// <summary>
        /// For special layouts, this is the command that must be invoked
        /// to access the control to modify its contents
        /// </summary>
        /// <value>The customize command.</value>
        [PublicApi]
        RibbonCommandItem CustomizeCommand { get; }

        /// <summary>
        /// For special layouts, these are the commands that MAY be invoked
        /// to access the control to modify its contents
        /// </summary>
        /// <value>The customize commands.</value>
        [PublicApi]
        RibbonItemCollection CustomizeCommands { get; }

        /// <summary>
        /// Gets how the button will be displayed.
        /// </summary>
        [PublicApi]
        ToolBarPopupPlacementMode CustomizeMenuPlacement { get; }

        [PublicApi]
        RibbonItemCollection CustomizeVisibilityItems { get; }
    }
}
