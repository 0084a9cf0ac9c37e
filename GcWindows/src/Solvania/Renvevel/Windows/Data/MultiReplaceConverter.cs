/*
 * Maps binding values through a list of ReplaceConverter filters chosen by equality, falling back
 * to an optional default converter and then to the value itself. Convert matches on each filter's
 * SourceValue and ConvertBack on its TargetValue, and the first match in list order handles the
 * call. Filters is the XAML content property, so filters are declared as child elements.
 * DefaultConverter is read on every call, so it can be swapped between conversions.
 */
namespace Solvania.Renvevel.Windows.Data {
    using System;
    using System.Collections.Generic;
    using System.Windows.Data;
    using System.Windows.Markup;

    [ContentProperty("Filters")]
    public class MultiReplaceConverter : IValueConverter {
        /// <summary>
        /// This is the optional fallback used when no filter matches. When it is null, the value is
        /// returned unchanged.
        /// </summary>
        IValueConverter mDefaultConverter;
        /// <summary>
        /// The list is created empty in the constructor and never replaced, so Filters always
        /// returns the same non-null list.
        /// </summary>
        List<ReplaceConverter> mFilters;

        public MultiReplaceConverter() {
            this.mFilters = new List<ReplaceConverter>();
        }
        
        public virtual object Convert(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            // The scan is linear and runs in list order, so if two filters share a SourceValue
            // only the earlier one is ever used. Object.Equals copes with null on either side, so
            // a filter whose SourceValue is null matches a null value.
            List<ReplaceConverter>.Enumerator enumerator = this.mFilters.GetEnumerator();
            ReplaceConverter converter = null;

            while (enumerator.MoveNext()) {
                if (Object.Equals(value, enumerator.Current.SourceValue)) {
                    converter = enumerator.Current;
                    break;
                }
            }

            // Example: for value 2 with filters whose SourceValues are 1 and 2, the first test
            // fails, the second matches, and that filter's Convert produces the result.
            if (converter != null) {
                object result = converter.Convert(value, targetType, parameter, culture);
                global::System.GC.KeepAlive(this);
                return result;
            }

            // Copying the field to a local means the null test and the call use the same
            // reference.
            System.Windows.Data.IValueConverter defaultConverter = this.mDefaultConverter;

            if (defaultConverter != null) {
                object result = defaultConverter.Convert(value, targetType, parameter, culture);
                global::System.GC.KeepAlive(this);
                return result;
            }

            global::System.GC.KeepAlive(this);
            // When neither a filter nor a default applies, the input passes through unchanged,
            // whatever targetType asks for.
            return value;
        }

        public virtual object ConvertBack(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            List<ReplaceConverter>.Enumerator enumerator = this.mFilters.GetEnumerator();
            ReplaceConverter converter = null;

            while (enumerator.MoveNext()) {
                // The reverse direction matches on TargetValue instead of SourceValue, so one
                // filter serves both directions, and the matched filter's ConvertBack produces the
                // result.
                if (Object.Equals(value, enumerator.Current.TargetValue)) {
                    converter = enumerator.Current;
                    break;
                }
            }

            if (converter != null) {
                object result = converter.ConvertBack(value, targetType, parameter, culture);
                global::System.GC.KeepAlive(this);
                return result;
            }

            System.Windows.Data.IValueConverter defaultConverter = this.mDefaultConverter;

            if (defaultConverter != null) {
                object result = defaultConverter.ConvertBack(value, targetType, parameter, culture);
                global::System.GC.KeepAlive(this);
                return result;
            }

            global::System.GC.KeepAlive(this);
            return value;
        }

        public global::System.Windows.Data.IValueConverter DefaultConverter {
            get {
                return this.mDefaultConverter;
            }
            set {
                this.mDefaultConverter = value;
            }
        }

        /// <summary>
        /// The property is get-only, so XAML content adds to the existing list created in the
        /// constructor.
        /// </summary>
        public List<ReplaceConverter> Filters {
            get {
                return this.mFilters;
            }
        }
    }
}
