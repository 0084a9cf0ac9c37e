/*
 * A value converter for the turn on or off menu entry; it yields null in both directions, ignoring
 * the value, type, parameter and culture.
 */
using System;
using System.Windows.Data;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{

    public class TurnOnOffMenuConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
