/*
 * A WPF value converter that chains the converters in its Converters list, which XAML fills as
 * content. Convert runs them first to last and passes each result to the next. ConvertBack runs
 * them last to first. Either direction returns at once when a step yields
 * DependencyProperty.UnsetValue or Binding.DoNothing. An empty list passes the value through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Resources;
using System.Windows.Threading;

namespace Solvania.Renvevel.Windows.Data
{
    [ContentPropertyAttribute("Converters")]
    public class CompositeConverter : IValueConverter
	{
		private List<IValueConverter> m_converters;
		public CompositeConverter()
		{
            m_converters = new List<IValueConverter>();
		}
	
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int num;
			num = 0;
			if (num < this.m_converters.Count)
			{
				do
				{
					value = this.m_converters[num].Convert(value, targetType, parameter, culture);
					// Stops the chain at these binding sentinels, so later converters never
					// receive them; with [A, B], if A returns DoNothing, B is not called.
					if (ReferenceEquals(value,DependencyProperty.UnsetValue) || ReferenceEquals(value,Binding.DoNothing))
					{
						GC.KeepAlive(this);
						return value;
					}
					checked
					{
						num++;
					}
				} while (num < this.m_converters.Count);
			}
			return value;
		}
	   
        public virtual object ConvertBack(object value, Type targetType, object parameter,CultureInfo culture)
		{
			// Reverse order undoes the forward chain: if Convert computes B(A(x)), ConvertBack
			// computes A.ConvertBack(B.ConvertBack(y)).
			int num = m_converters.Count - 1;
			if (num >= 0)
			{
				do
				{
					value = m_converters[num].ConvertBack(value, targetType, parameter, culture);
					if (ReferenceEquals(value,DependencyProperty.UnsetValue)|| ReferenceEquals(value,Binding.DoNothing))
					{
						GC.KeepAlive(this);
						return value;
					}
					checked
					{
						num += -1;
					}
				}
				while (num >= 0);
				return value;
			}
            return value;
		}

        // Properties
        public List<IValueConverter> Converters
        {
            get
            {
                return m_converters;
            }
        }

    }
}
