/*
 * Adapts a ComponentModel TypeConverter to a WPF binding. ConverterType chooses which type's
 * converter is fetched; Convert parses the bound value with ConvertFrom, and ConvertBack turns it
 * into SourceType with ConvertTo. The TypeConverter is looked up lazily on first use and then
 * cached, so ConverterType must be set before the first conversion, and later changes to it have
 * no effect.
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

    public class SourceToTypeConverter : IValueConverter {
        global::System.Type mSourceType;
        global::System.Type mConverterType;
        /// <summary>
        /// This is the cached converter, which stays null until the first Convert or ConvertBack
        /// call.
        /// </summary>
        TypeConverter mConverter;

        public SourceToTypeConverter() {
        }
        
        public virtual object Convert(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            // The lazy lookup is shared by both directions, so whichever direction runs first
            // fills the cache for the other.
            if (this.mConverter == null) {
                this.mConverter = TypeDescriptor.GetConverter(this.mConverterType);
            }
            
            // The binding's targetType, parameter and culture are not passed on. The
            // single-argument ConvertFrom overload uses the current culture instead.
            object result = this.mConverter.ConvertFrom(value);
            global::System.GC.KeepAlive(this);
            return result;
        }
        
        public virtual object ConvertBack(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            if (this.mConverter == null) {
                this.mConverter = TypeDescriptor.GetConverter(this.mConverterType);
            }
            
            // Example: with ConverterType = typeof(int) and SourceType = typeof(string), Convert
            // parses "12" to 12 and ConvertBack formats 12 as "12".
            object result = this.mConverter.ConvertTo(value, this.mSourceType);
            global::System.GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Setting this after the first conversion changes nothing, because the already cached
        /// converter is kept.
        /// </summary>
        public global::System.Type ConverterType {
            get {
                return this.mConverterType;
            }
            set {
                this.mConverterType = value;
            }
        }

        public global::System.Type SourceType {
            get {
                return this.mSourceType;
            }
            set {
                this.mSourceType = value;
            }
        }
    }
}
