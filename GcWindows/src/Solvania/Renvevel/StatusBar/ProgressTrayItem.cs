/*
 * Shows progress in a tray item. ProgressTrayItem stores a double Value on a 0 to 100 scale, and
 * TrayProgressBarValueToPercentageConverter turns that value into percentage text for the tray
 * item's tooltip.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Markup;

namespace Solvania.Renvevel.StatusBar
{
    #region Value converter implementation

    /// <summary>
    /// Implementation of a ValueConverter to convert the current value of the 
    /// progress tray into a string that can be displayed in the ToolTip of the
    /// TrayItem
    /// </summary>
    internal class TrayProgressBarValueToPercentageConverter : IValueConverter
    {
        #region Methods

        ///<summary>
        /// Implementation of the Convert method from IValueConverter
        ///</summary>
        ///<param name="value">the value to be converted</param>
        ///<param name="targetType">unused parameter</param>
        ///<param name="parameter">unused parameter</param>
        ///<param name="culture">unused parameter</param>
        ///<returns>converted value</returns>
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Only a boxed double is formatted. Null or any other type, including an int, yields
            // "0%".
            if (value is double)
            {
                double dValue = (double)value;
                // Values within 1e-6 of 100 return a bare "100%" instead of the two-decimal form.
                // Other values are divided by 100 for the P format, which multiplies back by 100
                // and uses the current culture rather than the culture argument. For example, 42.5
                // becomes 0.425, shown as "42.50%" under en-US.
                if (Math.Abs(dValue - 100.0) < 1.0e-6f)
                    return "100%";
                else
                    return String.Format("{0:P}", dValue / 100.0);
            }
            else
                return "0%";
        }

        ///<summary>
        /// Implementation of the ConvertBack method from IValueConverter, unused
        ///</summary>
        ///<param name="value">unused parameter</param>
        ///<param name="targetType">unused parameter</param>
        ///<param name="parameter">unused parameter</param>
        ///<param name="culture">unused parameter</param>
        ///<returns>unused return</returns>
        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            // Bindings that use this converter must be one-way, because pushing a value back
            // throws NotImplementedException.
            throw new NotImplementedException();
        }

        #endregion
    }

    #endregion

	/// <summary>
	/// Implementation of a TrayItem of type ProgressTrayItem
	/// </summary>
	public class ProgressTrayItem : TrayItem
	{
		#region Members
		/// <summary>
		/// Defaults to 0.0 with no coercion or validation. Values below 0 or above 100 are stored
		/// as given and formatted as they are, so 150 shows as "150.00%".
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register( "Value", typeof( double ), typeof( ProgressTrayItem ), new FrameworkPropertyMetadata( 0.0 ) );
		#endregion

		#region Methods
		protected override bool OnStateChanged(string state, object parameter)
		{
			return base.OnStateChanged(state, parameter);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Set/Get the current progress value of the tray
		/// </summary>
		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
		#endregion
	}
}
