/*
 * A value converter for tree view items; it returns null in both directions for every input,
 * whatever the target type or parameter.
 */
using System;
using System.Windows.Data;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{

    public class TreeViewItemIndexConverter : IValueConverter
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
