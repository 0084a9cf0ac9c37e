/*
 * Marker item that opens a row panel and carries that RibbonRowPanel, which is fixed at
 * construction.
 */
namespace Solvania.Windows;

#region Exclude from Public API
/// <summary>
/// Specifies the begining of a row panel
/// </summary>
[InternalUseOnly]
class RibbonSubPanelStart : RibbonItem
{
    #region properties
    
    /// <summary>
    /// RowPanel.
    /// </summary>
    public RibbonRowPanel RowPanel { get; } = null!;
    #endregion

    #region Constructor
    /// <summary>
    /// Ctor.
    /// </summary>
    public RibbonSubPanelStart(RibbonRowPanel rowPanel)
    {
        // Stored without a null check; the property has no setter, so it never changes afterwards.
        RowPanel = rowPanel;
    }
    #endregion
}
#endregion
