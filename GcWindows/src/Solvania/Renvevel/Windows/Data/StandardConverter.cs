/*
 * Sends both binding directions to the three-argument Convert(value, type, parameter) overload.
 * Fixed TargetType and SourceType values, when set, take precedence over the type the binding asks
 * for.
 */
namespace Solvania.Renvevel.Windows.Data {
    using System;
    using System.Windows.Data;
    using System.Windows;
    using Solvania.Renvevel.Runtime;
    using System.Security.Permissions;
    using Solvania.Renvevel.Windows.Data.Render.RapidRT;
    using Solvania.Renvevel.DatabaseServices;

    public partial class StandardConverter : IValueConverter {
        global::System.Type m_sourceType;
        global::System.Type m_targetType;

        public StandardConverter() {

        }

        /// <summary>
        /// The culture argument is dropped here. When m_targetType is set, it wins over the
        /// binding's targetType.
        /// </summary>
        public virtual object Convert(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            return Convert(value, (null == this.m_targetType) ? targetType : this.m_targetType, parameter);
        }

        /// <summary>
        /// ConvertBack goes through the same Convert overload, with SourceType as the preferred
        /// destination. Example: with SourceType = typeof(double), an edited value is converted
        /// toward double whatever targetType the binding passes.
        /// </summary>
        public virtual object ConvertBack(object value, global::System.Type targetType, object parameter, global::System.Globalization.CultureInfo culture) {
            return Convert(value, (null == this.m_sourceType) ? targetType : this.m_sourceType, parameter);
        }

        /// <summary>
        /// A null value, which is the default, means the binding's own targetType is used.
        /// </summary>
        public global::System.Type TargetType {
            get {
                return this.m_targetType;
            }
            set {
                this.m_targetType = value;
            }
        }

        public global::System.Type SourceType {
            get {
                return this.m_sourceType;
            }
            set {
                this.m_sourceType = value;
            }
        }
    }
}
