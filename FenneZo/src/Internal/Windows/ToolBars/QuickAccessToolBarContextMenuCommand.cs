/*
 * Runs the quick-access toolbar's context-menu actions, and CanExecute always allows them. Execute
 * takes the clicked RibbonMenuItem and the toolbar from ComponentManager, and returns if either is
 * missing. It then closes the overflow panel and matches the item's Id to remove an item, add a
 * separator, or add the toolbar's MenuTargetRibbonItem.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.Windows;
using Solvania.Windows.ToolBars;

namespace Solvania.Internal.Windows.ToolBars
{
    class QuickAccessToolBarContextMenuCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // Raised on every call, before the parameter is checked, even when nothing is then
            // executed.
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }

            var item = parameter as RibbonMenuItem;
            var source = ComponentManager.QuickAccessToolBar;
            if (source == null || item == null)
            {
                return;
            }

            source.CloseQatOverFlowPanel();

            if (item.Id.Equals(QuickAccessToolBarSource.ContextMenuItemRemove))
            {
                // Hides the context menu, if one exists, before the item is removed; when there is
                // no menu, removal still happens.
                var menu = ContextMenuService.GetContextMenu(ComponentManager.ContextMenuElement);
                if (menu != null)
                {
                    menu.Visibility = Visibility.Hidden;
                }
                source.RemoveItem();
            }
            else if (item.Id.Equals(QuickAccessToolBarSource.ContextMenuItemAddSP))
            {
                source.AddSeparator();
            }
            else if (item.Id.Equals(QuickAccessToolBarSource.ContextMenuItemAdd))
            {
                source.AddItem(source.MenuTargetRibbonItem);
            }
        }
    }
}
