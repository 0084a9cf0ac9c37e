/*
 * An ICommand whose CanExecute always returns true and whose Execute only raises CanExecuteChanged
 * with itself as sender; the parameter is ignored. Initialize does nothing, and the static
 * Instance getter throws a Runtime.Exception with NotImplementedYet.
 */
using System;
using System.Windows.Input;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class ClicUiHandler : ICommand
    {
        public static ClicUiHandler Instance
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        internal void Initialize()
        {
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }
        }

    }
}
