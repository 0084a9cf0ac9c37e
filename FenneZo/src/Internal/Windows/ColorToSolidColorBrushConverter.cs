using Solvania.Windows;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Solvania.Internal.Windows
{
	/// <summary>
	/// Represents a converter used to convert Color values to Brushes
	/// </summary>
	[PublicApi]
	public class ColorToSolidColorBrushConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
            throw new Exception("NotImplementedYet");
		}

		/// <inheritdoc/>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new Exception("NotImplementedYet");
		}
	}
}
