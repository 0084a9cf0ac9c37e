/*
 * How a split button shows its drop-down list.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum RibbonSplitButtonListStyle
    {
        List,
        Small,
        SmallWithText,
        SmallWithoutText
    }
}
