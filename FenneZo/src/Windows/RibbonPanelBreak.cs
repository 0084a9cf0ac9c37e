/*
 * Marks a break between ribbon panels; as an item it overrides SupportedSubPanel to None, so it
 * declares support for no sub-panel style.
 */
namespace Solvania.Windows;

#region Public API
/// <summary>
/// Element used to specify a break between ribbon panels
/// </summary>
[PublicApi]
public class RibbonPanelBreak : RibbonItem
{
    #region Properties

    [PublicApi]
    public override RibbonSupportedSubPanelStyle SupportedSubPanel => RibbonSupportedSubPanelStyle.None;
    #endregion


    #region Constructor

    /// <summary>
    /// Ctor.
    /// </summary>
    public RibbonPanelBreak()
    {
    }
    #endregion
}
#endregion
