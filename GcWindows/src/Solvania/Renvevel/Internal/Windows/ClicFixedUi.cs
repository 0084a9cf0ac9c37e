/*
 * Managed view of a native fixed control, built from an adlsdkFixedControl pointer and exposed
 * only through read-only properties: its text, avatar string, enabled and display flags, its own
 * ClicUiStyle, and a menu given as a list of ClicMenuUi items with a separate MenuStyle. ItemCount
 * is a separate uint next to that list, and the bool getters return single bytes through MarshalAs
 * U1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  public class ClicFixedUi
  {
    /// <summary>
    /// Needs an unsafe caller because it takes a raw adlsdkFixedControl pointer.
    /// </summary>
    public unsafe ClicFixedUi(adlsdkFixedControl* pFixedControl)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public List<ClicMenuUi> MenuItems
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public uint ItemCount
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public ClicUiStyle MenuStyle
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
    public string Avatar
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
