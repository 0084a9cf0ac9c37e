/*
 * Two one-way value converters for point-cloud menus. Both Convert methods return
 * Binding.DoNothing, so WPF leaves the bound target property at its current value whatever the
 * source is. Both ConvertBack methods throw NotSupportedException, so neither converter can be
 * used in a binding that writes back.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{
    public class MenuItemConverter : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
        public Object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class IsolateMenuConverter : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
