/*
 * The fold panel element of the customization file, in a panel's items; as an item it fits no
 * sub-panel.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonFoldPanel : RibbonItem
    {
        [PublicApi]
        public override RibbonSupportedSubPanelStyle SupportedSubPanel => RibbonSupportedSubPanelStyle.None;
    }
}
