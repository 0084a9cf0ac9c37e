/*
 * One filter of MultiReplaceConverter: converts its SourceValue to its TargetValue, and back.
 */
namespace Solvania.Renvevel.Windows.Data {
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Replaces any value with TargetValue, and ConvertBack replaces any value with SourceValue.
    /// </summary>
    public class ReplaceConverter : IValueConverter {
        public object SourceValue { get; set; }

        public object TargetValue { get; set; }

        /// <summary>
        /// The incoming value, target type and culture are ignored.
        /// </summary>
        public virtual object Convert(object value, System.Type targetType, object parameter, CultureInfo culture) {
            return this.TargetValue;
        }

        public virtual object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture) {
            return this.SourceValue;
        }
    }
}
