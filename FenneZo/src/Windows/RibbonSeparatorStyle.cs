/*
 * Separator looks: a line.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum RibbonSeparatorStyle
    {
        Line
    }
}
