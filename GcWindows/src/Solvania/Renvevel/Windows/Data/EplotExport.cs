/*
 * Presents two string selections, each backed by an ObservableCollection of choices, plus two
 * enable flags, through INotifyPropertyChanged and IDisposable. The constructor,
 * UpdateCurrentItemExport, every property accessor, both event accessors and raise_PropertyChanged
 * throw Solvania.Renvevel.Runtime.Exception with ErrorStatus.NotImplementedYet. Only the dispose
 * methods return normally.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data
{
  public class EplotExport : INotifyPropertyChanged, IDisposable
  {
    public EplotExport()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void UpdateCurrentItemExport()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// The U1 marshaling attribute here and on the other bool members describes the value as a
    /// single byte when it crosses into native code; it does not change how the value behaves in
    /// managed code.
    /// </summary>
    public bool EnableWindowBtn
    { [return: MarshalAs(UnmanagedType.U1)] get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public bool EnablePageSetupBtn { [return: MarshalAs(UnmanagedType.U1)] get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    public string CurrentItemPageSetup
    {
      get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set{throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public string CurrentItemExport
    {
      get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set{throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public ObservableCollection<string> PageSetupSet { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
    public ObservableCollection<string> ExportSet { get {throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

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
    /// Only the disposing == true branch does any work; there is no else branch, so a call with
    /// false does nothing.
    /// </summary>
    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    /// <summary>
    /// Runs the managed cleanup first and then tells the GC not to finalize this object; calling it
    /// again just reruns the empty DisposeManaged.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Empty, so disposing releases nothing.
    /// </summary>
    private void DisposeManaged()
    {
    }
  }
}
