/*
 * Converts enum values to and from other types exactly as EnumConverter does, since both overrides
 * just forward to the base and return its result; it is constructed with the enum type to convert.
 */
using System;
using System.ComponentModel;

namespace Solvania.Renvevel.Customization
{
    public class EnumDescConverter : EnumConverter
    {
        public EnumDescConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            object retVal = base.ConvertTo(context, culture, value, destinationType);
            return retVal;
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            object retVal = base.ConvertFrom(context, culture, value);
            return retVal;
        }
    }
}
