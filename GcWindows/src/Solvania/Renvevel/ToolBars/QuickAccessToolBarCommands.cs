/*
 * Commands of the quick access toolbar's customize menu: minimizing the ribbon to its tabs (the
 * ribbon's CollapsePanels mode, which the menu shows checked) and back, and moving the toolbar
 * above or below the ribbon.
 */
using System;
using System.Windows.Input;
using Solvania.Internal.Windows;
using Solvania.Windows;

namespace Solvania.Renvevel.ToolBars
{
    internal class QuickAccessToolBarHideTabsCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return ComponentManager.Ribbon != null;
        }

        public void Execute(object parameter)
        {
            RibbonControl ribbon = ComponentManager.Ribbon;
            if (ribbon != null)
                ribbon.AutoHideMode = ribbon.AutoHideMode == RibbonAutoHideMode.CollapsePanels ? RibbonAutoHideMode.None : RibbonAutoHideMode.CollapsePanels;
        }
    }

    internal class QuickAccessToolBarLocationCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            ComponentManager.QuickAccessToolBarLocation = ComponentManager.QuickAccessToolBarLocation == QuickAccessToolBarLocation.Below
                ? QuickAccessToolBarLocation.Above
                : QuickAccessToolBarLocation.Below;
        }
    }
}
