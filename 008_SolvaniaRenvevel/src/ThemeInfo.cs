/*
 * The shell's templated controls take their default looks from Themes/Generic.xaml in this
 * assembly.
 */
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
