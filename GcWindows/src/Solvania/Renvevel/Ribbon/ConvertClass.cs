/*
 * Ribbon binding converters live here. One matches a color to an item of a ribbon combo and
 * appends an item when none matches. One formats an expression through an ArrayExpressionTextBox
 * and parses text back into an expression with a unit type. One shows a plot style name, replacing
 * the reserved normal name. One maps a double to a slider position or formatted text and back,
 * through virtual hooks that subclasses can override.
 */
namespace Solvania.Renvevel.Ribbon
{
#nullable disable
  using global::System;
  using global::System.Globalization;
  using global::System.Windows;
  using global::System.Windows.Data;
  using Solvania.Renvevel.DatabaseServices;
  using Solvania.Renvevel.Runtime;
  using Solvania.Renvevel.Windows.Data;
  using Solvania.Windows;
  using Expression = Solvania.Renvevel.Windows.Data.Expression;

  internal class TextColorSelectionConverter : IValueConverter
  {
    public object Convert(
      object value,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      object obj1 = null;
      if (value != null && parameter is RibbonCombo ribbonCombo)
      {
        // Each item's color is compared with the bound color by true color, and the first match
        // becomes the selection.
        Solvania.Renvevel.Colors.Color color1 = value as Solvania.Renvevel.Colors.Color;
        foreach (CollectDataItem obj2 in ribbonCombo.Items)
        {
          Solvania.Renvevel.Colors.Color color2 = ((Solvania.Renvevel.Windows.Data.INamedValue) obj2.DataItemValue)?.Value as Solvania.Renvevel.Colors.Color;
          if (color1.EntityColor.TrueColor == color2.EntityColor.TrueColor)
          {
            obj1 = obj2;
            break;
          }
        }
        if (obj1 == null)
        {
          // With no match, HatchUtil builds a named value for the color, which is appended to the
          // combo and returned. If none is built, the combo's current item is kept.
          Solvania.Renvevel.Windows.Data.INamedValue namedValueType = HatchUtil.ColorToNamedValueType(color1);
          if (namedValueType != null)
          {
            CollectDataItem collectDataItem = new CollectDataItem()
            {
              DataItemValue = namedValueType
            };
            ribbonCombo.Items.Add(collectDataItem);
            return collectDataItem;
          }
          return ribbonCombo.Current;
        }
        return obj1;
      }
      return null;
    }

    public object ConvertBack(
      object value,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      // A null selection yields the combo's current item. A chosen item yields its color, or null
      // if its value is not a color.
      if (value == null)
      {
        if (parameter is RibbonCombo ribbonCombo)
          return ribbonCombo.Current;
      }
      else if (value is CollectDataItem collectDataItem)
      {
        return ((Solvania.Renvevel.Windows.Data.INamedValue) collectDataItem.DataItemValue)?.Value as Solvania.Renvevel.Colors.Color;
      }
      return null;
    }
  }

  internal class MultiValueToExpressionTextConverter : IMultiValueConverter
  {
    object IMultiValueConverter.Convert(
      object[] values,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      // Three values are expected: the expression, the text box that formats it, and a third value
      // not read here. A wrong count returns the fixed "ErrorNull" text, and wrong types return
      // DoNothing.
      if (values != null && ((Array) values).Length == 3)
      {
        if (values[0] is Expression expression)
        {
          if (values[1] is ArrayExpressionTextBox array)
          {
            // The box's expression is set first. If the user has typed text, that text is returned
            // once and the flag cleared, so the typed form is kept instead of being reformatted
            // from the expression.
            array.Expression = expression;
            if (array.TextChanged)
            {
              array.TextChanged = false;
              return array.Text;
            }
            return array.ConvertToString(expression);
          }
        }
        return Binding.DoNothing;
      }
      return "ErrorNull";
    }

    object[] IMultiValueConverter.ConvertBack(
      object value,
      Type[] targetTypes,
      object parameter,
      CultureInfo culture)
    {
      // Only the first source, the expression, is updated; the other two slots stay DoNothing.
      object[] objArray1 = new object[3];
      Array.Fill<object>(objArray1, Binding.DoNothing);
      if (value == null || value == DependencyProperty.UnsetValue)
        return objArray1;
      // The unit comes from the parameter, either an int or a numeric string. For example, "2"
      // gives unit value 2, and an unparsable string leaves 0.
      int num1 = 0;
      if (parameter is int)
      {
        int num2 = (int) parameter;
        num1 = num2;
      }
      else if (parameter is string s)
        int.TryParse(s, out num1);
      // Any value reaching this point must be a string for the cast to succeed.
      objArray1[0] = ArrayExpressionTextBox.ConvertFromString((string) value, (UnitType) num1);
      return objArray1;
    }
  }

  internal class PlotStyleItemNameConverter : IValueConverter
  {
    public object Convert(
      object value,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      string str1 = null;
      if (!(value is Solvania.Renvevel.Windows.Data.INamedValue namedValue))
        return null;
      if (namedValue != null)
      {
        str1 = namedValue.Name;
        // A name equal to the reserved normal string is replaced by what
        // Utilities.GetReservedString returns for that type. Other names are shown as they are.
        if (InternalUtilities.IsReservedString(namedValue.Name, ReservedStringEnumType.Normal))
          str1 = Utilities.GetReservedString(ReservedStringEnumType.Normal, true);
      }
      return str1;
    }

    public object ConvertBack(
      object value,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      return null;
    }
  }

  internal class SliderItemToSliderControlConverter : IValueConverter
  {
    /// <summary>
    /// Format used by ConvertToText; an empty format falls back to plain ToString.
    /// </summary>
    private string mStrFormat = "";

    public string FormatString
    {
      get => this.mStrFormat;
      set
      {
        if (string.Equals(this.mStrFormat, value))
          return;
        this.mStrFormat = value;
      }
    }

    public object Convert(
      object value,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      // The target type picks the direction: a string target gets text, and any other target gets
      // the slider value. The value must be a boxed double.
      return !targetType.Equals(typeof (string)) ? (object) this.ConvertToSliderValue((double) value) : this.ConvertToText((double) value);
    }

    public object ConvertBack(
      object value,
      Type targetType,
      object parameter,
      CultureInfo culture)
    {
      // Text that fails to parse gives NaN and then DoNothing, leaving the source unchanged. Empty
      // text gives 0.
      if (value is string sText)
      {
        double fVal = this.ConvertFromText(sText);
        return double.IsNaN(fVal) ? Binding.DoNothing : fVal;
      }
      return this.ConvertFromSliderValue((double) value);
    }

    protected virtual double ConvertToSliderValue(double fVal) => fVal;

    protected virtual double ConvertFromSliderValue(double fVal) => fVal;

    protected virtual string ConvertToText(double fVal)
    {
      // Both ToString calls use the current thread culture, not the culture argument. Example:
      // with format "F2", 1.5 becomes "1.50".
      string text = fVal.ToString();
      if (!string.IsNullOrEmpty(this.mStrFormat))
        text = fVal.ToString(this.mStrFormat);
      return text;
    }

    protected virtual double ConvertFromText(string sText)
    {
      try
      {
        // Only FormatException is caught, and parsing uses the current culture.
        if (!string.IsNullOrEmpty(sText))
          return System.Convert.ToDouble(sText);
      }
      catch (FormatException)
      {
        return double.NaN;
      }
      return 0.0;
    }
  }
}
