/*
 * Static string and culture helpers: culture lookup, resource lookup by type and id, locale and
 * invariant formatting, and string-to-double conversion. Every member throws a
 * Solvania.Renvevel.Runtime.Exception instead of returning a value, so a caller must expect an
 * exception from each of them.
 */
using System;
using System.Globalization;

namespace Solvania.Renvevel.Internal
{
    public class ResourceUtil
    {
        public static CultureInfo GetCultureInfo()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public static string GetString(Type type, string id)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Format string by current locale
        /// </summary>
        /// <param name="type"></param>
        /// <param name="formatId"></param>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public static string FormatByLocale(Type type, string formatId, params object[] paramlist)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Format string by current locale
        /// </summary>
        /// <param name="formatString"> Format string</param>
        /// <param name="paramlist"> format parameters</param>
        /// <returns> formated string</returns>
        public static string FormatByLocale(string formatString, params object[] paramlist)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Format string by invariant
        /// </summary>
        /// <param name="format">Format string</param>
        /// <param name="paramlist">Format parameters</param>
        /// <returns>Formated string</returns>
        public static string FormatInvariant(string format, params object[] paramlist)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Throws like the other members, so callers get no double and no fallback value from it.
        /// </summary>
        public static double StringToDouble(string text)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
