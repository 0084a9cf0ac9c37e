/*
 * Which part of a panel's item list RibbonItemEnumerator walks: all of it, the items before the
 * first RibbonPanelBreak (main panel) or those after it (slide-out panel).
 */
namespace Solvania.Windows
{
    [InternalUseOnly]
    internal enum RibbonItemEnumeratorOption
    {
        None,
        MainPanelItems,
        SlideOutPanelItems
    }
}
