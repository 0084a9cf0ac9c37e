/*
 * Decides whether data-link editing is enabled; the bound value matters only in being non-null.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using System;
  using System.Globalization;
  using System.Windows.Data;
  using static Solvania.Renvevel.Windows.Data.BindingData;

  internal class CellDataLinkEnableConverter : IValueConverter
  {
    public object Convert(
      object objValue,
      Type typeTarget,
      object param,
      CultureInfo cul)
    {
      // A null binding source disables the control. Any other value defers to the shared
      // TableCellEditorBind flag, which is read only when the binding re-evaluates.
      if (objValue == null)
        return false;
      return TableCellEditorBind.IsEnabledUsingDataLink;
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
