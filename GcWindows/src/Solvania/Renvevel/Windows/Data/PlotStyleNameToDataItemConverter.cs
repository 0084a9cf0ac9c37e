/*
 * Declares a WPF IValueConverter for plot style bindings, with Convert for the source-to-target
 * direction, ConvertBack for the reverse, and no configurable properties.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Collections.Generic;
    using global::Solvania.Renvevel.DatabaseServices;
    using global::Solvania.Renvevel.Windows.Data.Render.RapidRT;
    using global::System.Windows.Data;
    using global::System.ComponentModel;
    using global::System.Windows;
    using global::Solvania.Renvevel.Runtime;
    using global::System.Security.Permissions;
    using global::System.Text;
    using global::System.Windows.Input;
    using global::System.Windows.Media;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class PlotStyleNameToDataItemConverter : IValueConverter {
        public PlotStyleNameToDataItemConverter() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// In a binding, Convert runs when the source value flows to the target, and ConvertBack
        /// runs when an edit flows back.
        /// </summary>
        public virtual Object Convert(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public virtual Object ConvertBack(Object value, global::System.Type targetType, Object parameter, global::System.Globalization.CultureInfo culture) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
