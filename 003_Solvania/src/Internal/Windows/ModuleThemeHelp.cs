/*
 * Puts a theme's resources into a control's own resource dictionary and swaps them when the
 * theme changes: the entries of the old theme (its merged dictionaries included) are removed
 * and those of the new theme are added.
 */
using System.Windows;

namespace Solvania.Internal.Windows
{
    internal static class ModuleThemeHelp
    {
        public static void InitModuleThemeResource(ResourceDictionary resources, ResourceDictionary theme)
        {
            ForEachEntry(theme, (key, value) => resources[key] = value);
        }

        public static void SetModuleThemeResource(ResourceDictionary resources, ResourceDictionary oldTheme, ResourceDictionary newTheme)
        {
            ForEachEntry(oldTheme, (key, value) => resources.Remove(key));
            ForEachEntry(newTheme, (key, value) => resources[key] = value);
        }

        /// <summary>Visits the entries of a theme, those of its merged dictionaries first.</summary>
        private static void ForEachEntry(ResourceDictionary theme, Action<object, object> visit)
        {
            if (theme == null)
            {
                return;
            }
            foreach (ResourceDictionary merged in theme.MergedDictionaries)
            {
                ForEachEntry(merged, visit);
            }
            foreach (object key in theme.Keys)
            {
                visit(key, theme[key]);
            }
        }
    }
}
