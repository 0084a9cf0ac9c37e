/*
 * Assembly-level settings: where WPF finds the default styles of the lookless controls
 * (Themes/Generic.xaml in this assembly), and the assemblies that use its internal types
 * (GcWindows, the CAD's WPF shell, and the tests).
 */
using System.Runtime.CompilerServices;
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
[assembly: InternalsVisibleTo("GcWindows")]
[assembly: InternalsVisibleTo("Solvania.Tests")]
