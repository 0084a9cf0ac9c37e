/*
 * Implements a WPF value converter for drawing comparison, where a binding calls Convert when
 * moving a system-variable value to a Color and ConvertBack on the way back in a two-way binding.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;


namespace Solvania.Renvevel.Windows.Features.DWGCompare
{
	public class ColorSysvarToColorConvertor : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}
