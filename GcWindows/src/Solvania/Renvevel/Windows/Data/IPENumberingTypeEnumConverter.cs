/*
 * Declares a ComponentModel EnumConverter subclass for a property editor. It overrides the three
 * points where the base class turns values to and from an enum: CanConvertFrom, ConvertFrom and
 * ConvertTo.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Security.Permissions;
    using global::System.Text;
    using global::Solvania.Renvevel.DatabaseServices;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class IPENumberingTypeEnumConverter : EnumConverter {
        /// <summary>
        /// The type passed to EnumConverter is the enum this converter handles, and the base
        /// constructor runs before this body.
        /// </summary>
        public IPENumberingTypeEnumConverter(global::System.Type type)
            : base(type) {

            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Because CanConvertFrom, ConvertFrom and ConvertTo are all overridden, EnumConverter's
        /// own name-based parsing and formatting applies to none of the three.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, global::System.Type sourceType) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, Object value) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public override Object ConvertTo(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, Object value, global::System.Type destinationType) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
