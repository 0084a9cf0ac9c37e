/*
 * Image sizes an item may ask for; Default lets the control choose.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum RibbonImageSize
    {
        Default,
        Small,
        Large
    }
}
