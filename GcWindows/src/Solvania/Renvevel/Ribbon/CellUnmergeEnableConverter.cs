/*
 * Enables an unmerge command when the bound item, opened read-only, is a CellRange that is merged
 * or has an undetermined merge state, and whose content is explicitly editable.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using System;
  using System.Globalization;
  using System.Windows.Data;
  using Solvania.Renvevel.DatabaseServices;
  using Solvania.Renvevel.Windows.Data;

  internal class CellUnmergeEnableConverter : IValueConverter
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
      using (IDataItemTransaction dataItemTransaction = ((IDataItem) objValue).StartTransaction(OpenMode.ForRead))
      {
        if (dataItemTransaction.Item is CellRange obj1)
        {
          // The two nullable flags are treated differently: a null IsMerged passes, while a null
          // IsContentEditable blocks. Unlike the merge converter, single cells are not excluded.
          bool? nullable = obj1.IsMerged;
          if (!nullable.HasValue || nullable.Value)
          {
            nullable = obj1.IsContentEditable;
            if (nullable.HasValue && nullable.Value)
              obj = true;
          }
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
