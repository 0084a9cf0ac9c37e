/*
 * One of the themes ThemeManager switches between: its id, whether it is the active one, and
 * the resource dictionaries it gives the ribbon, the quick access toolbar and the application
 * menu.
 */
using System.Windows;

namespace Solvania.Internal.Windows
{
    internal class Theme
    {
        public Theme(ThemeId id)
        {
            Id = id;
        }

        public ThemeId Id { get; private set; }

        public bool IsActive { get; set; }

        /// <summary>Resources of the ribbon and of the other controls that follow the theme.</summary>
        public ResourceDictionary ThemeResource { get; set; }

        /// <summary>Resources of the quick access toolbar.</summary>
        public ResourceDictionary QATThemeResource { get; set; }

        /// <summary>Resources of the application menu.</summary>
        public ResourceDictionary APMThemeResource { get; set; }
    }

    /// <summary>
    /// The theme that was active and the one that is active now.
    /// </summary>
    internal class ThemeChangedEventArgs : EventArgs
    {
        public ThemeChangedEventArgs(Theme newTheme, Theme oldTheme)
        {
            NewTheme = newTheme;
            OldTheme = oldTheme;
        }

        public Theme NewTheme { get; private set; }

        public Theme OldTheme { get; private set; }
    }
}
