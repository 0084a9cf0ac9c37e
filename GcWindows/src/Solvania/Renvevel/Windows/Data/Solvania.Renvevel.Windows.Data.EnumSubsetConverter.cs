/*
 * Declares a WPF IValueConverter whose constructor, Convert and ConvertBack all throw the runtime
 * Exception with ErrorStatus.NotImplementedYet. Because the public constructor throws, creating an
 * instance fails before either conversion direction can be reached.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
    public class EnumSubsetConverter : IValueConverter
    {
        public EnumSubsetConverter()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }


        public virtual Object Convert (Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        }


        public virtual Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
