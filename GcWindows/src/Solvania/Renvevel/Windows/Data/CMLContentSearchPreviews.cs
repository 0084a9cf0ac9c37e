/*
 * Groups static entry points that turn drawing content into WPF ImageSource thumbnails: one takes
 * a block table record, one takes a dimension style record, and one converts a native image
 * pointer. A paired create and clear call manages the sample objects used for dimension style
 * previews, so a caller brackets its thumbnail requests between them.
 */
using System;
using System.Windows.Media;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data
{
  /// <summary>
  /// This class helps connect to DLL entry points for preview thumbnails for different types of CML content.
  /// </summary>
  public partial class CMLContentSearchPreviews
  {
    public CMLContentSearchPreviews()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void CreateDimStySampleObjects()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void ClearDimStySampleObjects()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    #region Entry Points
    public static System.Windows.Media.ImageSource GetBlockTRThumbnail(Solvania.Renvevel.DatabaseServices.BlockTableRecord blockTR)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static System.Windows.Media.ImageSource GetDimStyleThumbnail(Solvania.Renvevel.DatabaseServices.DimStyleTableRecord dimStyle)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Takes a raw native image pointer, so the caller keeps that image alive for the duration of
    /// the call.
    /// </summary>
    public unsafe static System.Windows.Media.ImageSource ConvertImageToImageSource(Gtil.Image* pImage)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    #endregion
  }
}
