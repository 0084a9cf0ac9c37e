/*
 * Wraps a name as a WPF ICommand whose CanExecute returns false for every parameter, so controls
 * bound to it stay disabled. Subscribers to CanExecuteChanged are kept in mCanExecuteChanged, and
 * raise_CanExecuteChanged invokes them only when at least one is attached.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
  public sealed partial class NativeFunction : ICommand, IDisposable
  {
    private EventHandler mCanExecuteChanged;
    private string mName;

    /// <summary>
    /// Stores the name and sets mFuncPtr to null. NativeFunctions creates instances through this
    /// internal constructor the first time a name is looked up.
    /// </summary>
    internal unsafe NativeFunction(string name) {
      mName = name;
      mFuncPtr = null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool CanExecute(object parameter)
    {
      return false;
    }

    public event EventHandler CanExecuteChanged
    {
      add {mCanExecuteChanged = (EventHandler) Delegate.Combine(mCanExecuteChanged, value);
        GC.KeepAlive(this);
      }
      remove {mCanExecuteChanged = (EventHandler) Delegate.Remove(mCanExecuteChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected void raise_CanExecuteChanged(object sender, EventArgs e)
    {
       if ((mCanExecuteChanged != null))
         mCanExecuteChanged(sender, e);
      GC.KeepAlive(this);
    }

    void DisposeManaged()
    {
    }

    protected void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
