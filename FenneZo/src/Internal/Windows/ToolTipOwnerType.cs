/*
 * Tells a custom tooltip what kind of control owns it. The values are fixed explicitly from 0 to
 * 5, so reordering members does not renumber them.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// This enumeration defines possible control types that may specify the type
    /// of the owner control for a custom tooltip
    /// </summary>
    [InternalUseOnly]
    public enum ToolTipOwnerType
    {
        CommonControl = 0,
        TreeView      = 1,
        ListView      = 2,
        ListBox       = 3,
        ToolBar       = 4,
        DataGridView  = 5,
    }
}
