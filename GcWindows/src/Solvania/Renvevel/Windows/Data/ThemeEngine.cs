/*
 * Publishes read-only Brightness, Saturation and Hue doubles with INotifyPropertyChanged
 * notification and disposal through IDisposable. The constructor, DisposeManaged, the three
 * getters, both event accessors and raise_PropertyChanged throw
 * Solvania.Renvevel.Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data {
  public class ThemeEngine : INotifyPropertyChanged, IDisposable {
    public ThemeEngine ()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    void DisposeManaged()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// These three properties have getters only, so WPF bindings to them can only be one-way.
    /// </summary>
    public double Brightness { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public double Saturation { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public double Hue { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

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
    /// With disposing false nothing runs. With true, the exception from DisposeManaged propagates,
    /// so Dispose() never reaches GC.SuppressFinalize.
    /// </summary>
    protected virtual void Dispose ([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    public void Dispose ()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
