/*
 * Maps viewport layout names to commands. ViewportsCommands looks a name up in the static Commands
 * list and wraps the position it finds in a new ViewportsCommand, whose CanExecute always returns
 * true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows.Data
{
  partial class ViewportsCommand : ICommand {
    private EventHandler mCanExecuteChanged;
    private int mCommandIndex;

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CanExecute (object parameter)
    {
      return true;
    }

    public virtual event EventHandler CanExecuteChanged
    {
      // MethodImplOptions.Synchronized on instance accessors locks this instance, so concurrent
      // add and remove calls cannot lose a handler between the combine and the assignment.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {mCanExecuteChanged = (EventHandler) Delegate.Combine(mCanExecuteChanged, value);
        GC.KeepAlive(this); }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {mCanExecuteChanged = (EventHandler) Delegate.Remove(mCanExecuteChanged, value);
        GC.KeepAlive(this); }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected virtual void raise_CanExecuteChanged(object sender, System.EventArgs e)
    {
       if ((mCanExecuteChanged != null))
         mCanExecuteChanged(sender, e);
      GC.KeepAlive(this);
    }

    internal ViewportsCommand(int commandIndex) {
      mCommandIndex = commandIndex;
    }
  }

  class ViewportsCommands : ILookup<ICommand> {
    public virtual ICommand this[string commandName]
    {
      get {
        // The position in Commands identifies the command: with the list below, "TwoVertical"
        // gives 2 and "FourLeft" gives 12. Matching is case-sensitive, an unknown name gives null,
        // and each lookup allocates a fresh ViewportsCommand.
        int index = ViewportsCommands.Commands.IndexOf(commandName);
        if (index >= 0)
        {
          return new ViewportsCommand(index);
        }
        return null;
      }
    }

    static List<string> mCommands;
    internal static List<string> Commands
    {
      get {
        // Filled on first access with thirteen names in a fixed order. Reordering or inserting
        // entries changes the index every ViewportsCommand receives.
        if (mCommands == null)
        {
          mCommands = new List<string> ();
          mCommands.Add("Active");
          mCommands.Add("Single");
          mCommands.Add("TwoVertical");
          mCommands.Add("TwoHorizontal");
          mCommands.Add("ThreeRight");
          mCommands.Add("ThreeLeft");
          mCommands.Add("ThreeAbove");
          mCommands.Add("ThreeBelow");
          mCommands.Add("ThreeVertical");
          mCommands.Add("ThreeHorizontal");
          mCommands.Add("FourEqual");
          mCommands.Add("FourRight");
          mCommands.Add("FourLeft");
        }
        return mCommands;
      }
    }

    internal ViewportsCommands()
    { }
  }
}
