/*
 * Theme values of a ribbon tab, shared, cloned or frozen like the ribbon theme.
 */
using System.ComponentModel;
using System.Windows;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    [InternalUseOnly]
    public class TabTheme : Freezable
    {
        protected override Freezable CreateInstanceCore()
        {
            return new TabTheme();
        }
    }

    /// <summary>
    /// Type converter of a tab's Theme property.
    /// </summary>
    [InternalUseOnly]
    public class TabThemeConverter : TypeConverter
    {
    }
}
