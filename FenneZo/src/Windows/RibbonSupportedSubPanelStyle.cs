/*
 * The sub-panel kinds an item may be placed in, as flags that items combine.
 */
namespace Solvania.Windows
{
    /// <summary>
    /// Sub-panels (row panel, flow panel) that accept an item.
    /// </summary>
    [System.Flags]
    [PublicApi]
    public enum RibbonSupportedSubPanelStyle
    {
        None = 0,
        RibbonRowPanel = 0x1,
        RibbonFlowPanel = 0x2
    }
}
