/*
 * Shows an application menu's items; the content of a MenuWindow.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Windows;

namespace Solvania.Private.Windows
{
    public class MenuControl : ItemsControl
    {
        public MenuControl(ApplicationMenu menu)
        {
            DataContext = menu;
            SetBinding(ItemsSourceProperty, new Binding("MenuContent.Items") { Source = menu });
        }
    }
}
