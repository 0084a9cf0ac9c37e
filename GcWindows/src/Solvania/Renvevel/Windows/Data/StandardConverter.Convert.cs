namespace Solvania.Renvevel.Windows.Data {
    using System.ComponentModel;
    using System.Globalization;

    public partial class StandardConverter {
        /// <summary>
        /// Converts the value to the type with the type converters of the value's type and of the
        /// target type, in the invariant culture; null stays null, and a value that neither converter
        /// takes passes through unchanged.
        /// </summary>
        public virtual object Convert(object value, global::System.Type targetType, object parameter) {
            if (value == null || targetType == null || targetType.IsInstanceOfType(value)) {
                return value;
            }
            TypeConverter fromConverter = TypeDescriptor.GetConverter(value.GetType());
            if (fromConverter.CanConvertTo(targetType)) {
                return fromConverter.ConvertTo(null, CultureInfo.InvariantCulture, value, targetType);
            }
            TypeConverter toConverter = TypeDescriptor.GetConverter(targetType);
            if (toConverter.CanConvertFrom(value.GetType())) {
                return toConverter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
            }
            return value;
        }
    }
}
