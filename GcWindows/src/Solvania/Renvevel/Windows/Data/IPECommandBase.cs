/*
 * Serves as the base for editor commands whose availability is a stored flag. CanExecute ignores
 * its parameter and returns mCanExecute, which is true until SetCanExecute changes it. Execute hands
 * the command (its type's name) and the ribbon item's CommandParameter to the host's editor;
 * raise_CanExecuteChanged throws Runtime.Exception with ErrorStatus.NotImplementedYet unless a
 * subclass overrides it.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows.Data
{
   public class IPECommandBase : ICommand
   {
      private EventHandler mCanExecuteChanged;
      private bool mCanExecute = true;

      protected IPECommandBase()
      { }
      protected IPECommandBase(bool bPreviewAble)
      { }
      public virtual void Execute(object parameter)
      {
         Module1.ExecuteIPECommand(GetType().Name, Convert.ToInt32(InplaceTextEditor.GetCommandParameter(parameter)));
      }

      public virtual bool CanExecute(Object parameter)
      {
         return mCanExecute;
      }

      /// <summary>
      /// Changing the flag raises no CanExecuteChanged, so bound controls see the new state only
      /// when they next query CanExecute.
      /// </summary>
      public void SetCanExecute(bool value)
      {
         mCanExecute = value;
      }

      public virtual event EventHandler CanExecuteChanged
      {
         add { this.mCanExecuteChanged = (EventHandler)global::System.Delegate.Combine(this.mCanExecuteChanged, value); global::System.GC.KeepAlive(this); }
         remove { this.mCanExecuteChanged = (EventHandler)global::System.Delegate.Remove(this.mCanExecuteChanged, value); global::System.GC.KeepAlive(this); }
      }
      protected virtual void raise_CanExecuteChanged(System.Object value0, System.EventArgs value1)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
   }
}
