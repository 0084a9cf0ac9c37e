/*
 * Sign-in command that is always enabled; executing it only raises CanExecuteChanged, so its
 * subscribers do the work.
 */
using System;
using System.Windows.Input;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class SignInHandler : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // With no subscribers, Execute does nothing.
            if (CanExecuteChanged == null)
            {
                return;
            }
            CanExecuteChanged.Invoke(this, new EventArgs());
        }
    }
}
