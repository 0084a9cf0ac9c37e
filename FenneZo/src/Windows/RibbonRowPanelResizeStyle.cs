/*
 * How a row panel's items may shrink.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum RibbonRowPanelResizeStyle
    {
        None
    }
}
