/*
 * A TypeConverter subclass whose CanConvertFrom, ConvertFrom and ConvertTo overrides each throw
 * Runtime.Exception with ErrorStatus.NotImplementedYet rather than returning. Any conversion
 * through these three ends in that exception, while the other TypeConverter members keep their
 * base behaviour.
 */
using System;using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.Windows
{
    class RolloverColorConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public override object ConvertFrom(ITypeDescriptorContext context,
           CultureInfo culture, object value)
        {
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public override object ConvertTo(ITypeDescriptorContext context,
           CultureInfo culture, 
           object value, Type destinationType)
        {
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
