/*
 * Declares a WPF value converter that carries a list of ImageSource entries, with Convert and
 * ConvertBack as the IValueConverter pair a binding calls.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Windows.Data;
    using global::System.Windows.Markup;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    /// <summary>
    /// ContentProperty names Images, so XAML child elements written inside this converter go into
    /// that list rather than being set as a property.
    /// </summary>
    [ContentPropertyAttribute("Images")]
    public class Int32ToImageConverter : IValueConverter {
        public Int32ToImageConverter() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual Object Convert(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual Object ConvertBack(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The property has no setter, so the list is filled in place through this getter rather
        /// than replaced.
        /// </summary>
        public List<global::System.Windows.Media.ImageSource> Images {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
