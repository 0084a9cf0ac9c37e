/*
 * TypeConverter attached to ColorItem. Both Can methods return false for every type, and both
 * conversion methods return null, so no value is ever produced or accepted through it.
 */
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Solvania.Renvevel.Windows
{
    public sealed class ColorItemConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return null;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return null;
        }
    }
}
