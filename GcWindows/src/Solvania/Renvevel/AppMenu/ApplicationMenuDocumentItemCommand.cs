/*
 * Command for a document entry in the application menu. It raises CanExecuteChanged and closes the
 * menu. When the parameter is a DocumentItem, it then queues opening that file by its full name.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;

namespace Solvania.Renvevel.AppMenu
{
    internal class ApplicationMenuDocumentItemCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged.Invoke(this, new EventArgs());
            }
            // The menu closes even when the parameter is not a DocumentItem.
            ComponentManager.AppMenu.IsOpen = false;
            DocumentItem document = parameter as DocumentItem;
            if (document != null)
            {
                // BeginInvoke queues the open at Normal priority, so Execute returns first and the
                // file opens on a later dispatcher pass.
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    RibbonInterface.Instance.OpenDocumentFile(document.FullName);
                }), DispatcherPriority.Normal);
            }
        }
    }
}
