/*
 * Exposes a shared GeoData through the static Instance property and five availability checks typed
 * as System.ValueType, so each result reaches callers boxed. Notification runs through
 * INotifyPropertyChanged, and Notify is internal, so only code in this assembly can call it. The
 * constructor, every property getter, both event accessors, raise_PropertyChanged and Notify throw
 * Solvania.Renvevel.Runtime.Exception with ErrorStatus.NotImplementedYet. Only the dispose methods
 * complete.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Media.Animation;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data {
  public class GeoData : INotifyPropertyChanged, IDisposable {
    public GeoData()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Callers have to cast the returned ValueType to its concrete value type before using it, and
    /// the same holds for the four checks below.
    /// </summary>
    public System.ValueType IsGeomapImageUpdateAllowed { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public System.ValueType IsSnapShotAllowed { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public System.ValueType IsGeoCsSupported { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public System.ValueType IsMyGeoDataAvailable { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public System.ValueType IsMyLocationAvaliable { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public static GeoData Instance { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      add{throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      remove{throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    internal void Notify()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    void DisposeManaged()
    {
    }

    /// <summary>
    /// Does work only when disposing is true; with false it returns without doing anything.
    /// </summary>
    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    /// <summary>
    /// Calls Dispose(true) before GC.SuppressFinalize, so finalization is suppressed only after
    /// managed cleanup has returned without throwing.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  }

}
