/*
 * Implements ICommand with an open/save mode enum; Execute ignores its parameter and only raises
 * CanExecuteChanged when handlers exist.
 */
using System;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows.DalvivoDM;

public partial class WebMobileHandler : ICommand
{
    public enum Mode
    {
        Open,
        Save
    }

    public void Execute(object parameter)
    {
        if (this.CanExecuteChanged != null)
        {
            CanExecuteChanged(this, new EventArgs());
        }
    }

    public event EventHandler CanExecuteChanged;
}
