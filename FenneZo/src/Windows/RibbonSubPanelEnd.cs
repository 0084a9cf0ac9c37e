namespace Solvania.Windows;

#region Exclude from Public API
/// <summary>
/// Specitfies a break between two subpanels
/// </summary>
[InternalUseOnly]
class RibbonSubPanelEnd : RibbonItem
{
    #region Constructor
    /// <summary>
    /// Ctor.
    /// </summary>
    public RibbonSubPanelEnd()
    {
    }
    #endregion
}
#endregion
