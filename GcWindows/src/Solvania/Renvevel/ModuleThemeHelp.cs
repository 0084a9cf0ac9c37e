/*
 * Puts the current theme's resources into a module's own resources (status bar, command line,
 * print preview, clean-screen tip, theme button), and swaps them when the theme changes.
 */
using System.Windows;

namespace Solvania.Renvevel
{
    internal static class ModuleThemeHelp
    {
        public static void InitModuleThemeResource(ResourceDictionary resources, ResourceDictionary themeResource)
        {
            if (resources != null && themeResource != null && !resources.MergedDictionaries.Contains(themeResource))
                resources.MergedDictionaries.Add(themeResource);
        }

        public static void SetModuleThemeResource(ResourceDictionary resources, ResourceDictionary oldThemeResource, ResourceDictionary newThemeResource)
        {
            if (resources == null || newThemeResource == null)
                return;
            int index = oldThemeResource == null ? -1 : resources.MergedDictionaries.IndexOf(oldThemeResource);
            if (index >= 0)
                resources.MergedDictionaries[index] = newThemeResource;
            else
                InitModuleThemeResource(resources, newThemeResource);
        }
    }
}
