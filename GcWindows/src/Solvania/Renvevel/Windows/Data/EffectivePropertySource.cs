/*
 * Relays host effective-property notifications to the EffectiveProperties it holds and to
 * PropertyChanged listeners. Changed forwards one property's change, and Reset resets the set and
 * then raises PropertyChanged for EffectiveProperties. Both leave the set alone while it has not
 * yet been created. Dispose(true) goes through DisposeManaged and Dispose(false) calls the detach
 * directly, so either path detaches the native reactor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data
{
  public partial class EffectivePropertySource : INotifyPropertyChanged, IDisposable
  {
    private PropertyChangedEventHandler mPropertyChangedEventHandler;
    private EffectiveProperties mEffectiveProperties;
    unsafe private GcMgEffectivePropertyReactor* mpEffectivePropertyReactor;

    unsafe internal EffectivePropertySource() {
      mEffectiveProperties = null;
      mpEffectivePropertyReactor = null;
    }

    unsafe internal void Changed (char* name)
    {
      // Read into a local so that the null check and the call use the same reference.
      EffectiveProperties effectiveProperties = mEffectiveProperties;
      if (effectiveProperties != null)
        effectiveProperties.Changed(name);
      GC.KeepAlive(this);
    }

    internal void Reset()
    {
      EffectiveProperties effectiveProperties = mEffectiveProperties;
      if (effectiveProperties != null)
        effectiveProperties.Reset();
      raise_PropertyChanged(this, new PropertyChangedEventArgs("EffectiveProperties"));
    }

    void DisposeManaged()
    {
      DetachEffectivePropertyReactor();
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized on the instance, so concurrent adds and removes do not lose one another's
      // handlers.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { mPropertyChangedEventHandler = (PropertyChangedEventHandler) Delegate.Combine(mPropertyChangedEventHandler, value);
        GC.KeepAlive(this); }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { mPropertyChangedEventHandler = (PropertyChangedEventHandler) Delegate.Remove(mPropertyChangedEventHandler, value);
        GC.KeepAlive(this); }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
       if ((mPropertyChangedEventHandler != null))
         mPropertyChangedEventHandler(sender, e);
      GC.KeepAlive(this);
    }

    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }else {
        DetachEffectivePropertyReactor();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Tells the runtime not to finalize this object, because the reactor is already detached.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

  }
}
