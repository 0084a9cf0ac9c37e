/*
 * Reports whether a bound value equals the converter parameter, for driving a checked state;
 * conversion runs one way only.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using System;
  using System.Globalization;
  using System.Windows.Data;

  internal class CellAlignmentCheckedConverter : IValueConverter
  {
    public object Convert(
      object objValue,
      Type typeTarget,
      object param,
      CultureInfo cul)
    {
      // If either side is null the value comes back unchanged, so a null value stays null rather
      // than becoming false.
      if (objValue == null || param == null)
        return objValue;
      return objValue.Equals(param);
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
