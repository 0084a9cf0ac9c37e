/*
 * ConvertBack turns a bound string into a double, falling back to DefaultValue once that has been
 * set and otherwise returning the input unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Solvania.Renvevel.Windows.Data;

public partial class DoubleToStringConverter : IValueConverter
{
	private double m_DefaultValue;

	private bool m_bHasDefaultValue;

	public DoubleToStringConverter()
	{
		m_bHasDefaultValue = false;
	}

	public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// The cast throws InvalidCastException for a non-string value, and TryParse uses the
		// current thread culture rather than culture. Example: "abc" with DefaultValue 0 yields 0.
		if (double.TryParse((string)value, out var result))
		{
			return result;
		}
		if (m_bHasDefaultValue)
		{
			return m_DefaultValue;
		}
		return value;
	}

	public double DefaultValue
	{
		get
		{
			return m_DefaultValue;
		}
		set
		{
			// Setting any value, including 0, turns the fallback on; nothing here turns it off.
			m_DefaultValue = value;
			m_bHasDefaultValue = true;
		}
	}
}
