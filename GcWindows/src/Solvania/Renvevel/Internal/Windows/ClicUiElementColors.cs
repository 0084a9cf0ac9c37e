/*
 * Holds the background, border and font colors of one UI element state, read from an
 * adlsdkUiElementColors pointer. Each color comes back as a raw byte array rather than as a Color.
 */
using System;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  public class ClicUiElementColors
  {
    public unsafe ClicUiElementColors(adlsdkUiElementColors* pUiElementColors)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public byte[] BackgroundColor
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public byte[] BorderColor
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public byte[] FontColor
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
}
