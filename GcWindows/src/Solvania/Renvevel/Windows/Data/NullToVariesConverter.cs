/*
 * Declares a WPF IValueConverter for property-editor bindings with the Convert and ConvertBack
 * pair. It has no settable properties, so instances carry no configuration of their own.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Windows.Data;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class NullToVariesConverter : IValueConverter {
        public NullToVariesConverter() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual Object Convert(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual Object ConvertBack(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
