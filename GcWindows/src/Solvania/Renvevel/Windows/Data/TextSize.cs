/*
 * Pairs a public SystemVariable field, m_TextSize, with a bindable TextHeight, a FontSizes
 * collection and PropertyChanged notification. The internal constructor, DisposeManaged, every
 * property and event accessor, and raise_PropertyChanged throw Solvania.Renvevel.Runtime.Exception
 * with ErrorStatus.NotImplementedYet.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace Solvania.Renvevel.Windows.Data
{
  public class TextSize : INotifyPropertyChanged, IDisposable
  {
    public SystemVariable m_TextSize;

    void DisposeManaged()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    internal TextSize()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public ObservableCollection<string> FontSizes { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Typed as object, so any value can be assigned and readers must cast what they get back.
    /// </summary>
    public object TextHeight
    {
      get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set{throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      add{throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      remove{throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// A call with false skips DisposeManaged and returns without throwing.
    /// </summary>
    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    /// <summary>
    /// Dispose(true) reaches DisposeManaged, and its exception propagates out of this method before
    /// GC.SuppressFinalize and GC.KeepAlive run.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

  }
}
