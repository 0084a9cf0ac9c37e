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
            CopyEntries(theme, resources);
        }

        public static void SetModuleThemeResource(ResourceDictionary resources, ResourceDictionary oldTheme, ResourceDictionary newTheme)
        {
            RemoveEntries(oldTheme, resources);
            CopyEntries(newTheme, resources);
        }

        private static void CopyEntries(ResourceDictionary from, ResourceDictionary to)
        {
            if (from == null)
            {
                return;
            }
            foreach (ResourceDictionary merged in from.MergedDictionaries)
            {
                CopyEntries(merged, to);
            }
            foreach (object key in from.Keys)
            {
                to[key] = from[key];
            }
        }

        private static void RemoveEntries(ResourceDictionary from, ResourceDictionary to)
        {
            if (from == null)
            {
                return;
            }
            foreach (ResourceDictionary merged in from.MergedDictionaries)
            {
                RemoveEntries(merged, to);
            }
            foreach (object key in from.Keys)
            {
                to.Remove(key);
            }
        }
    }
}
