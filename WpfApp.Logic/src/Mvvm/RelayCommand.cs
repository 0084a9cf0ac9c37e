using System;
using System.Windows.Input;

namespace WpfApp.Mvvm
{
    /// <summary>
    /// ICommand for XAML bindings that runs a stored action with the command parameter.
    /// It can always execute.
    /// </summary>
    public sealed class RelayCommand : ICommand
    {
        private readonly Action<object> _Action;

        public RelayCommand(Action<object> action)
        {
            _Action = action;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _Action(parameter);
        }
    }
}
