/*
 * Adds a case-insensitive wildcard match to strings, where * matches any run of characters and ?
 * matches exactly one.
 */
using System.Text.RegularExpressions;

namespace Solvania.Renvevel.Windows.Features
{
    public static class StringExtensions
    {
        public static bool Glob(this string str, string wildcard)
        {
            return new Regex("^" + Regex.Escape(wildcard).Replace("\\*", ".*").Replace("\\?", ".") + "$",
               RegexOptions.IgnoreCase | RegexOptions.Singleline).IsMatch(str);
        }
    }
}
