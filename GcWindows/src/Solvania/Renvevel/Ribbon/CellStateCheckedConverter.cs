/*
 * Checks a ribbon button whose short parameter matches the editor's current cell state index, and
 * derives such an index from CellStates flags.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using System;
  using System.Globalization;
  using System.Windows.Data;
  using Solvania.Renvevel.DatabaseServices;
  using static Solvania.Renvevel.Windows.Data.BindingData;

  internal class CellStateCheckedConverter : IValueConverter
  {
    public object Convert(
      object objValue,
      Type typeTarget,
      object param,
      CultureInfo cul)
    {
      // The parameter must be boxed as a short. An int or string parameter fails the pattern and
      // leaves the button unchecked.
      if (!(param is short result))
        return false;
      return TableCellEditorBind.CellStateIndex == result;
    }

    public object ConvertBack(
      object objValue,
      Type typeTarget,
      object param,
      CultureInfo cul)
    {
      throw new NotImplementedException();
    }

    public short GetStateShortValueFromStateType(CellStates stateType)
    {
      short num = 0;
      // Example: flags with value 17 set a bit in both masks (1 and 16), giving 3. Value 32 alone
      // gives 2, and value 4 matches neither mask and gives 0.
      bool flag1 = ((int) stateType & 3) != 0;
      bool flag2 = ((int) stateType & 48) != 0;
      if (flag1 & flag2)
        num = (short) 3;
      else if (flag2)
        num = (short) 2;
      else if (flag1)
        num = (short) 1;
      return num;
    }
  }
}
