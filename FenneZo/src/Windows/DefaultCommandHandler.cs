/*
 * Command that can always run. Executing it only raises CanExecuteChanged when a handler is
 * attached, and otherwise does nothing.
 */
using System;
using System.Windows.Input;

namespace Solvania.Windows 
{
   internal class DefaultCommandHandler : ICommand
   {
      public event EventHandler CanExecuteChanged;
      public bool CanExecute(object parameter)
      {
         return true;
      }

      public void Execute(object parameter)
      {
         if ( CanExecuteChanged != null)
         {
            CanExecuteChanged(this, new EventArgs());
         }
      }
   }
}
