/*
 * Multi-value binding converter whose Convert and ConvertBack both throw the runtime exception
 * with ErrorStatus.NotImplementedYet, whatever values, target types or culture they receive.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Features.DWGCompare
{
    public class DynamicLargeIconConverter : IMultiValueConverter
    {
        /// <summary>
        /// No input, including a null or empty values array, yields a result, so callers must
        /// expect the exception.
        /// </summary>
        public object Convert(object[] value, Type targetType, object parameters, System.Globalization.CultureInfo culture)
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public object[] ConvertBack(object value, Type[] targetType, object parameters, System.Globalization.CultureInfo culture)
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
