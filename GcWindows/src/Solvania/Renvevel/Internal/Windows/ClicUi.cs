/*
 * Defines the hub for these UI wrappers: ClicUi has a private constructor and a static Instance()
 * accessor, and it raises ClicUiDisplay, whose ClicUiEventArgs carry a ClicFixedUi and a
 * ClicTemporalUi. SendUiAction passes an action byte array back together with four ints for the
 * left, top, right and bottom edges.
 */
using System;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  public sealed class ClicUiEventArgs : EventArgs
  {
    /// <summary>
    /// Private, so handlers receive these args but cannot create them; sealed also rules out
    /// subclasses.
    /// </summary>
    private ClicUiEventArgs()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public ClicFixedUi FixedUi
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public ClicTemporalUi TemporalUi
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
  public class ClicUi
  {
    private ClicUi()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static ClicUi Instance()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void SendUiAction(byte[] action, int left, int top, int right, int bottom)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// Custom add and remove accessors replace the compiler-made backing delegate, so subscribing
    /// and unsubscribing go only through these two accessors.
    /// </summary>
    public event ClicUiDisplayEventHandler ClicUiDisplay
    {
       add { throw new Exception(ErrorStatus.NotImplementedYet); }
       remove { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
}
