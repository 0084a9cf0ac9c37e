/*
 * Maps a CellAlignment value to the matching entry of a ribbon item collection passed as the
 * parameter, reading the enum value as a one-based position.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using System;
  using System.Globalization;
  using System.Windows.Data;
  using Solvania.Renvevel.DatabaseServices;
  using Solvania.Windows;

  internal class CellAlignmentCurrentValueConverter : IValueConverter
  {
    public object Convert(
      object objValue,
      Type typeTarget,
      object param,
      CultureInfo cul)
    {
      if (objValue == null)
        return objValue;
      if (!(objValue is CellAlignment cellAlignment) || !(param is RibbonItemCollection itemCollection))
        return objValue;
      // Example: an alignment whose numeric value is 3 selects itemCollection[2]. A value of 0
      // gives index -1, and any out-of-range index returns the original value instead of an item.
      int index = (int) cellAlignment - 1;
      return index < 0 || index >= itemCollection.Count ? objValue : itemCollection[index];
    }

    public object ConvertBack(
      object objValue,
      Type typeTarget,
      object param,
      CultureInfo cul)
    {
      throw new NotImplementedException();
    }
  }
}
