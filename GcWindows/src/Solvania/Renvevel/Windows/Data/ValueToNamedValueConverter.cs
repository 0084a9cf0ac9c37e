/*
 * Wraps a bound value in a NewDataItem together with its display string, and unwraps it again on
 * the way back.
 */
namespace Solvania.Renvevel.Windows.Data {
    using System;
    using System.Windows.Data;
    using System.ComponentModel;
    using System.Windows;
    using Solvania.Renvevel.Runtime;
    using System.Security.Permissions;
    using Solvania.Renvevel.Windows.Data.Render.RapidRT;
    using Solvania.Renvevel.DatabaseServices;

    public class ValueToNamedValueConverter : IValueConverter {
        public ValueToNamedValueConverter() {
        }

        public virtual object Convert(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            // The display text comes from the TypeDescriptor converter for the value's own runtime
            // type, so an enum value yields its member name and an int yields its digits.
            NewDataItem result = new NewDataItem(value == null ? string.Empty : TypeDescriptor.GetConverter(value).ConvertToString(value), value);
            global::System.GC.KeepAlive(this);
            return result;
        }

        public virtual object ConvertBack(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            // Anything other than a NewDataItem, including null, is rejected with
            // NotSupportedException rather than passed through.
            NewDataItem item = value as NewDataItem;

            if (item == null) {
                throw new NotSupportedException();
            }

            // Only the stored value is returned: the display text is discarded and targetType is
            // not consulted.
            object result = item.Value;
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
