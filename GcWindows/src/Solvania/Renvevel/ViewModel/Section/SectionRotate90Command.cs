/*
 * An always-enabled command that runs the section command by passing a LISP expression, with the
 * arguments 27 and end, to ProxyCommand.LispCommand. Execute ignores its parameter.
 */
using System;
using System.Windows.Input;
using Solvania.Internal.Windows;
using Solvania.Renvevel.EditorInput;


namespace Solvania.Renvevel.ViewModel.Section
{
    public class SectionRotate90Command : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public SectionRotate90Command()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged = null;
            }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            ProxyCommand.LispCommand(@"(gc:vl-cmdf ""_.section"" ""27"" ""end"")");
        }

    }
}
