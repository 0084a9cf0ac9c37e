/*
 * Declares two sealed notification classes: IsoDraft with an Int16 State, and SysvarMonitorState
 * with a difference count, a balloon flag and the SyncState and ShowDialog operations. In both,
 * the constructor, every property, both event accessors, raise_PropertyChanged and the two
 * operations throw Solvania.Renvevel.Runtime.Exception with ErrorStatus.NotImplementedYet. Only
 * the dispose methods complete, and they release nothing because DisposeManaged is empty.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
  /// <summary>
  /// Sealed, so Dispose(bool) and raise_PropertyChanged are plain protected methods rather than
  /// virtual, and no subclass can add its own cleanup.
  /// </summary>
  public sealed class IsoDraft : INotifyPropertyChanged, IDisposable
  {
    public IsoDraft()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public Int16 State
    {
      get {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      set {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
      add {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      remove {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    [SpecialName]
    protected void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    void DisposeManaged()
    {
    }

    /// <summary>
    /// Only the true branch does work; a call with false returns at once.
    /// </summary>
    protected void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    /// <summary>
    /// Calls Dispose(true), which runs the empty DisposeManaged, and then GC.SuppressFinalize;
    /// repeated calls repeat the same steps.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }


  /// <summary>
  /// Sealed like IsoDraft, with the same non-virtual protected Dispose(bool) and
  /// raise_PropertyChanged.
  /// </summary>
  public sealed class SysvarMonitorState : INotifyPropertyChanged, IDisposable
  {
    public SysvarMonitorState()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void SyncState()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void ShowDialog()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public bool ShowBalloon
    { [return: MarshalAs(UnmanagedType.U1)] get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public Int16 DifferenceNumber
    { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public bool HasDifference
    { [return: MarshalAs(UnmanagedType.U1)] get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
      add {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      remove {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    [SpecialName]
    protected void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    void DisposeManaged()
    {
    }

    /// <summary>
    /// Only the true branch does work; a call with false returns at once.
    /// </summary>
    protected void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    /// <summary>
    /// Calls Dispose(true) and then GC.SuppressFinalize, so the finalizer is suppressed only after
    /// the empty managed cleanup has returned.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
