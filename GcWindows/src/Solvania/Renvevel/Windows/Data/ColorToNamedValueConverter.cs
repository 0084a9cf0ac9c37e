/*
 * Turns a Renvevel color into a NewDataItem that pairs display text with the color, and back
 * again, for WPF bindings. Convert chooses the text by the kind of color, and ConvertBack unwraps
 * the stored color.
 */
using System;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Markup;
using System.Globalization;
using System.Windows;
using Renvevel = Solvania.Renvevel;

using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows.Data
{
    public class ColorToNamedValueConverter : IValueConverter
    {       
        #region Constructor / Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorToNamedValueConverter"/> class.
        /// </summary>
        public ColorToNamedValueConverter()
        {
        }

        #endregion
        #region IValueConverter Members


        /// <summary>
        /// The text is chosen in this order. First comes the color name when one exists. Next, for
        /// ACI colors, comes the name plus the index: name X with index 7 gives "X 7". Otherwise
        /// the text is the string from the value's TypeDescriptor converter. Null or non-Color
        /// input throws NotSupportedException.
        /// </summary>
        public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Color color = value as Color;
            if (color == null) throw new NotSupportedException();
            if (color.HasColorName)
            {
                NewDataItem newDataItem = new NewDataItem(color.ColorName, color);
                GC.KeepAlive(this);
                return newDataItem;
            }
            else if (color.IsByAci)
            {
                NewDataItem newDataItem = new NewDataItem(String.Format("{0} {1}", color.ColorName, color.ColorIndex), color);
                GC.KeepAlive(this);
                return newDataItem;
            }
            else
            {
                NewDataItem newDataItem = new NewDataItem(TypeDescriptor.GetConverter(value).ConvertToString(value), color);
                GC.KeepAlive(this);
                return newDataItem;
            }
        }

        /// <summary>
        /// Returns the color held by the item and ignores its text. Anything other than a
        /// NewDataItem, including null, throws NotSupportedException.
        /// </summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            NewDataItem dataItem = value as NewDataItem;
            if (dataItem == null) throw new NotSupportedException();
            object convertedValue = dataItem.Value;

            GC.KeepAlive(this);
            return convertedValue;

        }

        #endregion
    }

}
