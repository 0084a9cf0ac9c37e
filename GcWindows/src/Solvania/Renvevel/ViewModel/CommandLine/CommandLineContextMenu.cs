/*
 * Builds the command line's context menus: each entry by its name (the clipboard commands, the
 * recent commands, the input settings, the prompt history lines, the search options, the
 * transparency and the options), bound to the command line's data, and the bindings the command
 * line makes to its colours. Headers come from the string resources under "CmdLine_Menu_<name>",
 * or are the name itself when there is none.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ComponentManager = Solvania.Windows.ComponentManager;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal static class CommandLineContextMenu
    {
        public static Binding CreateBinding(string path, object source, IValueConverter converter, BindingMode mode)
        {
            return new Binding(path) { Source = source, Converter = converter, Mode = mode };
        }

        public static ContextMenu CreateRecentCommandsContextMenu(ICommandLine commandLine)
        {
            var menu = new ContextMenu { DataContext = commandLine };
            BindRecentCommands(menu, commandLine);
            menu.Opened += (sender, e) => commandLine.UpdateContextMenu();
            return menu;
        }

        public static ContextMenu CreateSuggestListPopupContextMenu(ICommandLine commandLine)
        {
            var menu = new ContextMenu { DataContext = commandLine };
            menu.Items.Add(GetMenuItemFromHeader("InputSettings", commandLine));
            menu.Items.Add(GetMenuItemFromHeader("InputSearchOptions", commandLine));
            return menu;
        }

        /// <summary>The menu entry of the given name, bound to the command line's data.</summary>
        public static MenuItem GetMenuItemFromHeader(string header, ICommandLine commandLine)
        {
            var item = new MenuItem { Header = HeaderText(header), DataContext = commandLine };
            switch (header)
            {
                case "RecentCommands":
                    BindRecentCommands(item, commandLine);
                    item.SetBinding(UIElement.VisibilityProperty, new Binding("RecentCommands.Count") { Source = commandLine, Converter = new BoolToVisibilityOr() });
                    break;
                case "InputSettings":
                    item.Items.Add(CheckItem("AutoComplete", commandLine));
                    item.Items.Add(CheckItem("AutoCorrect", commandLine));
                    item.Items.Add(CheckItem("SearchContent", commandLine));
                    item.Items.Add(CheckItem("MidString", commandLine));
                    item.Items.Add(CheckItem("DisplaySysvar", commandLine));
                    item.Items.Add(new MenuItem { Header = HeaderText("SetInputDelayTime"), Command = commandLine.SetInputDelayTime });
                    break;
                case "Transparency":
                    break;
                default:
                    item.SetBinding(MenuItem.CommandProperty, new Binding(header) { Source = commandLine, Mode = BindingMode.OneWay });
                    break;
            }
            return item;
        }

        private static void BindRecentCommands(ItemsControl menu, ICommandLine commandLine)
        {
            var style = new Style(typeof(MenuItem));
            style.Setters.Add(new Setter(HeaderedItemsControl.HeaderProperty, new Binding("Name")));
            style.Setters.Add(new Setter(MenuItem.CommandProperty, new Binding()));
            menu.ItemContainerStyle = style;
            menu.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("RecentCommands") { Source = commandLine });
        }

        private static MenuItem CheckItem(string property, ICommandLine commandLine)
        {
            var item = new MenuItem { Header = HeaderText(property), IsCheckable = true };
            item.SetBinding(MenuItem.IsCheckedProperty, new Binding(property) { Source = commandLine, Mode = BindingMode.TwoWay });
            return item;
        }

        private static string HeaderText(string name)
        {
            string text = ComponentManager.Resources.ResStrHelper["CmdLine_Menu_" + name];
            return string.IsNullOrEmpty(text) ? name : text;
        }
    }
}
