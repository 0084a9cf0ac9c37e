/*
 * Declares a theme-change event delegate and the Dark and Light theme identifiers.
 */
namespace Solvania.Internal.Windows
{
    internal delegate void ThemeChangedEventHandler(object sender, ThemeChangedEventArgs e);

    internal enum ThemeId
    {
        Dark = 0,
        Light = 1
    }
}
