/*
 * Partial command whose Execute only raises CanExecuteChanged with itself as sender, so
 * subscribers do the actual work.
 */
using System;
using System.Windows.Input;

namespace Solvania.Renvevel.AutoLisp
{
    public partial class InstallExtensionCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged.Invoke(this, new EventArgs());
            }
        }
    }
}
