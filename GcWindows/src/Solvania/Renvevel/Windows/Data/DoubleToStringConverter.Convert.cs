using System;
using System.Globalization;

namespace Solvania.Renvevel.Windows.Data;

public partial class DoubleToStringConverter
{
	/// <summary>
	/// Writes a number as the text ConvertBack reads; a value that is no number gives the default
	/// value's text when one is set, and passes through otherwise.
	/// </summary>
	public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (value is IConvertible number && !(value is string))
		{
			return System.Convert.ToDouble(number, CultureInfo.CurrentCulture).ToString();
		}
		if (m_bHasDefaultValue)
		{
			return m_DefaultValue.ToString();
		}
		return value;
	}
}
