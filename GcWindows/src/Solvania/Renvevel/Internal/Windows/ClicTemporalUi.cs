/*
 * Managed view of a native temporal control built from an adlsdkTemporalControl pointer. It has
 * ClicFixedUi's text, style, enabled and display members, but in place of a menu list it carries a
 * Badge string and a byte[] Action of its own. That Action has the same type as the action
 * argument of ClicUi.SendUiAction.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  public class ClicTemporalUi
  {
    public unsafe ClicTemporalUi(adlsdkTemporalControl* pTemporalControl)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public byte[] Action
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public ClicUiStyle Style
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public string Text
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public string Badge
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); } 
    }
    public bool Enabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public bool Display
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
}
