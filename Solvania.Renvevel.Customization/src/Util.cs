using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace Solvania.Renvevel.Customization
{

    /// <summary>
    ///  Internal utility for checking isempty, or equal no case.
    /// </summary>
    public class Util
    {
        public static bool IsEmpty(string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsEqualNoCase(string s1, string s2)
        {
            return string.Equals(s1, s2, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Get Enumeration name by description
        /// </summary>
        /// <typeparam name="T">Enum type</typeparam>
        /// <param name="description">Enum value description</param>
        /// <returns>Enum type instance</returns>
        internal static T GetEnumNameByDescription<T>(string description) where T : Enum
        {
            foreach (FieldInfo fieldInfo in typeof(T).GetFields())
            {
                object[] attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs.Length > 0 && (attrs[0] as DescriptionAttribute).Description == description)
                    return (T)fieldInfo.GetValue(null);
            }

            return default(T);
        }

        /// <summary>
        /// Return current monitor's available width
        /// </summary>
        /// <returns>Available width</returns>
        internal static int ScreenWidth()
        {
            return Screen.PrimaryScreen!.WorkingArea.Width;
        }

        /// <summary>
        /// Return current monitor's available height
        /// </summary>
        /// <returns>Available height</returns>
        internal static int ScreenHeight()
        {
            return Screen.PrimaryScreen!.WorkingArea.Height;
        }

        internal static Dictionary< string, string > SRibbonItemIds = new Dictionary<string, string>
        {
            { "RibbonPanelBreak", "AcRibbonPanelBreak" },
            { "RibbonButton", "AcRibbonButton" },
            { "RibbonCommandButton", "AcRibbonCommandButton" },
            { "RibbonSplitButton", "AcRibbonSplitButton" },
            { "RibbonToggleButton", "AcRibbonToggleButton" },
            { "RibbonDataBoundDropDown", "AcRibbonDataBoundDropDown" },
            { "RibbonSeparator", "AcRibbonSeparator" }
        };
    }
}
