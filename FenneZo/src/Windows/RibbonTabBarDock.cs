/*
 * The side the tab bar stands on when the ribbon is vertical.
 */
namespace Solvania.Windows
{
    [PrivateUseOnly]
    public enum RibbonTabBarDock
    {
        Left,
        Right
    }
}
