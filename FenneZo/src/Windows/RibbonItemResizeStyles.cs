/*
 * How a panel may shrink an item when space runs out; flags that items combine.
 */
namespace Solvania.Windows
{
    /// <summary>
    /// Resize behaviour of an item: it may hide its text, change its size or change its width.
    /// </summary>
    [System.Flags]
    [PublicApi]
    public enum RibbonItemResizeStyles
    {
        NoResize = 0,
        HideText = 0x1,
        ChangeSize = 0x2,
        ResizeWidth = 0x4
    }
}
