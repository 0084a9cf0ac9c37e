/*
 * Partial command whose Execute only raises CanExecuteChanged with itself as sender, so
 * subscribers perform the action.
 */
using System;
using System.Windows.Input;

namespace Solvania.Renvevel.AutoLisp
{
    public partial class OpenVSCodeFolderCommand : ICommand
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
