/*
 * Theme values of a toolbar, shared, cloned or frozen like the ribbon theme.
 */
using System.Windows;
using Solvania.Windows;

namespace Solvania.Internal.Windows.ToolBars
{
    [InternalUseOnly]
    public class ToolBarTheme : Freezable
    {
        protected override Freezable CreateInstanceCore()
        {
            return new ToolBarTheme();
        }
    }
}
