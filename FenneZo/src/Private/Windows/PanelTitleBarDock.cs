/*
 * The side of a panel its title bar stands on.
 */
namespace Solvania.Private.Windows
{
    internal enum PanelTitleBarDock
    {
        Bottom,
        Top,
        Left,
        Right
    }
}
