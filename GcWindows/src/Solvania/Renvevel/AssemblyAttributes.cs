/*
 * Assembly attributes of the shell: its templated controls take their default looks from
 * Themes/Generic.xaml in this assembly, and the tests reach its internal classes.
 */
using System.Runtime.CompilerServices;
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
[assembly: InternalsVisibleTo("Solvania.Tests")]
