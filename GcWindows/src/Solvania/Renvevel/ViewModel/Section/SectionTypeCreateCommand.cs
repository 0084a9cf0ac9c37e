/*
 * An always-enabled command whose Execute only raises CanExecuteChanged, with itself as sender and
 * a new EventArgs, when a handler is attached; it has no other effect. The NoInlining attribute
 * keeps the JIT from inlining Execute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Solvania.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using System.Windows;

namespace Solvania.Renvevel.ViewModel.Section
{
    public class SectionTypeCreateCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;
        public SectionTypeCreateCommand()
        {
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute(object parameter)
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, new EventArgs());
            }

        }
    }
}
