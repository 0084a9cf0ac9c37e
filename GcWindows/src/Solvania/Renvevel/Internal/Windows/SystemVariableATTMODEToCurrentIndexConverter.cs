/*
 * Converts the ATTMODE system variable to the matching item of the RibbonDataBoundDropDown passed
 * as the binding parameter, and back. Values "1", "2" and "0" map to indexes 0, 1 and 2, and
 * ConvertBack applies the inverse and returns an int. For example, "0" selects the third item, and
 * selecting it writes back 0.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Solvania.Renvevel.Ribbon;

namespace Solvania.Renvevel.Internal.Windows
{
    class SystemVariableATTMODEToCurrentIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = 0;
            if (value.ToString() == "1")
                index = 0;
            else if (value.ToString() == "2")
                index = 1;
            else if (value.ToString() == "0")
                index = 2;
            else
                throw new ArgumentException("invalid value in ATTMODE system variable Convert!"); 

            if (parameter is RibbonDataBoundDropDown)
            {
                return (parameter as RibbonDataBoundDropDown).Items[index];
            }
            throw new ArgumentException("invalid value in ATTMODE system variable Convert!"); 
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // index stays -1 when the parameter is not a dropdown, and IndexOf gives -1 for an
            // item not in Items. Both cases reach the ArgumentException below.
            int index = -1;
            if (parameter is RibbonDataBoundDropDown)
            {
                index = (parameter as RibbonDataBoundDropDown).Items.IndexOf((Solvania.Windows.RibbonItem)value);
            }
            if (index == 1)
                return 2;
            if (index == 2)
                return 0;
            if (index == 0)
                return 1;

            throw new ArgumentException("invalid value in ATTMODE system variable ConvertBack!"); 
        }
    }
}
