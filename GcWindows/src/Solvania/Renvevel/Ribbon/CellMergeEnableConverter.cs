/*
 * Enables a merge command only when the bound data item, opened read-only, is a multi-cell
 * CellRange whose content is explicitly editable.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using System;
  using System.Globalization;
  using System.Windows.Data;
  using Solvania.Renvevel.DatabaseServices;
  using Solvania.Renvevel.Windows.Data;

  internal class CellMergeEnableConverter : IValueConverter
  {
    public object Convert(
      object objValue,
      Type typeTarget,
      object param,
      CultureInfo cul)
    {
      if (objValue == null)
        return false;
      object obj = false;
      // The cast requires the bound value to be an IDataItem. The using block disposes the read
      // transaction before the result is returned.
      using (IDataItemTransaction dataItemTransaction = ((IDataItem) objValue).StartTransaction(OpenMode.ForRead))
      {
        if (dataItemTransaction.Item is CellRange obj1 && !obj1.IsSingleCell)
        {
          // A null IsContentEditable counts as not editable here, unlike the check in the content
          // manager converter.
          bool? isContentEditable = obj1.IsContentEditable;
          if (isContentEditable.HasValue && isContentEditable.Value)
            obj = true;
        }
      }
      return obj;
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
