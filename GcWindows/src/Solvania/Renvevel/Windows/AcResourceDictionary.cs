using System;
using System.Windows;

namespace Solvania.Renvevel.Windows
{
    // Summary:
    //     A ResourceDictionary class that is used to store application scope resources
    //     such as styles and images.

    public class AcResourceDictionary : ResourceDictionary
    {
        public AcResourceDictionary()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        // Summary:
        //     return a resource dictionary for base resources such as styles
        public static System.Windows.ResourceDictionary BaseDictionary
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        // Summary:
        //     return a resource dictionary for tooltips such as text style
        public static System.Windows.ResourceDictionary ControlToolTipsDictionary
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}
