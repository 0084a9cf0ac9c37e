/*
 * Declares a disposable wrapper for the block library browser, whose public surface is a
 * constructor, a method that receives a WPF Window to host the browser palette, and the standard
 * Dispose pattern. Callers create it, attach a window, and release it through Dispose.
 */
using System;
using System.Windows;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data
{
  /// <summary>
  /// .NET wrapper for Block Authoring tool
  /// </summary>
  public class BlockLibraryInterop : System.IDisposable
  {
    public BlockLibraryInterop()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    //--------------------------------------------------------------
    //
    // WPF Library Browser tab
    //
    //--------------------------------------------------------------
#region UI wrappers
    public void setWPFBrowserPalette(System.Windows.Window tabs)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
#endregion

    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Runs the disposing path and then suppresses finalization, so that cleanup happens once and
    /// through Dispose.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
