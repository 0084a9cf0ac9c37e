/*
 * Declares a WPF value converter that holds an INamedImageProvider in its read-write ImageProvider
 * property, with Convert and ConvertBack as the IValueConverter pair a binding calls.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Windows.Data;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class NamedImageProvider : IValueConverter {
        public NamedImageProvider() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual Object Convert(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual Object ConvertBack(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Having both a getter and a setter lets the provider be assigned from XAML or from code.
        /// </summary>
        public INamedImageProvider ImageProvider {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
