/*
 * Merges a theme's resource dictionary into a control's own resources and swaps it in place when
 * the theme changes, so the control's merged dictionaries hold the theme by its Source.
 */
using System.Windows;

namespace Solvania.Internal.Windows
{
    internal static class ModuleThemeHelp
    {
        public static void InitModuleThemeResource(ResourceDictionary resources, ResourceDictionary theme)
        {
            if (resources != null && theme != null && !resources.MergedDictionaries.Contains(theme))
            {
                resources.MergedDictionaries.Add(theme);
            }
        }

        public static void SetModuleThemeResource(ResourceDictionary resources, ResourceDictionary oldTheme, ResourceDictionary newTheme)
        {
            if (resources == null || newTheme == null)
            {
                return;
            }
            int index = oldTheme == null ? -1 : resources.MergedDictionaries.IndexOf(oldTheme);
            if (index >= 0)
            {
                resources.MergedDictionaries[index] = newTheme;
            }
            else
            {
                InitModuleThemeResource(resources, newTheme);
            }
        }
    }
}
