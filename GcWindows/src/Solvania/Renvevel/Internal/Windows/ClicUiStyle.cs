/*
 * Describes how a UI element is drawn: a Normal and a Hover ClicUiElementColors set, plus font
 * family, font size and bold and italic flags, read from an adlsdkUiStyle pointer. ClicFixedUi and
 * ClicTemporalUi hand out instances of it through Style and MenuStyle.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using System.Drawing;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  public class ClicUiStyle
  {
    public unsafe ClicUiStyle(adlsdkUiStyle* pUiStyle)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public ClicUiElementColors Hover
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public ClicUiElementColors Normal
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public bool FontItalic
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public bool FontBold
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    /// <summary>
    /// Unsigned, so a negative size cannot be expressed.
    /// </summary>
    public uint FontSize
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public string FontFamily
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
}
