using System;

namespace WpfApp.Logic
{
    /// <summary>
    /// The string members newer frameworks offer and net48 lacks, for the calls of this assembly.
    /// </summary>
    internal static class Net48Compat
    {
        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        public static bool Contains(this string text, string value, StringComparison comparisonType)
        {
            return text.IndexOf(value, comparisonType) >= 0;
        }
    }
}
