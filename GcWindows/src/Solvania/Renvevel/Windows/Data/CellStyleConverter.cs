using System;
using System.Globalization;
using System.Windows.Data;
using Solvania.Renvevel.EditorInput;

namespace Solvania.Renvevel.Windows.Data
{
  //
  // This class is use to handle the very special case when we have a row of cells selected where there is more than one
  // uniquely configured cell styles present in the selection.
  //
  // It'll convert it to and from values to control the displays of text controls and comboboxes
  //
  // This is not a reusable converter - one should create new one for each specific case and subclass Convert/ConvertBack
  //
  public class CellStyleConverter : System.Windows.Data.IValueConverter
  {
    public CellStyleConverter()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static System.String ByRowColumn
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public virtual object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static System.String Varies
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }
  }
}
