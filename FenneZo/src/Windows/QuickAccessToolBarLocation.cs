/*
 * Where the quick access toolbar stands, above or below the ribbon. AboveRibbon and BelowRibbon
 * are the same two values under the names the ribbon code uses.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum QuickAccessToolBarLocation
    {
        Above,
        Below,
        AboveRibbon = Above,
        BelowRibbon = Below
    }
}
