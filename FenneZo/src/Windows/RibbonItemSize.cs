/*
 * Sizes a ribbon item can be shown in. Medium and Middle name the same size, as do Regular and
 * Standard; the shell uses both spellings.
 */
namespace Solvania.Windows
{
    /// <summary>
    /// Size of a ribbon item: Standard (small image, one row) or Large (large image, full panel height).
    /// </summary>
    [PublicApi]
    public enum RibbonItemSize
    {
        Standard = 0,
        Large = 1,
        Medium = 2,
        Middle = Medium,
        Regular = Standard
    }
}
