/*
 * A value converter for root tree items; both directions return null for any input, so a bound
 * target receives null.
 */
using System;
using System.Windows.Data;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{

    public class TreeViewRootItemConverter : IValueConverter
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
