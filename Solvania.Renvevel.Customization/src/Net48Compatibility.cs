/*
 * net48 compatibility for the customization files: the few framework members that the code calls and
 * .NET Framework 4.8 lacks, as extension members, so the calls stay as they were written.
 */
using System;

internal static class Net48Compatibility
{
    extension(ArgumentNullException)
    {
        /// <summary>Throws an ArgumentNullException when the argument is null.</summary>
        public static void ThrowIfNull(object argument, string paramName = null)
        {
            if (argument == null)
                throw new ArgumentNullException(paramName);
        }
    }

    /// <summary>Splits the string at each occurrence of the separator.</summary>
    public static string[] Split(this string text, string separator)
    {
        return text.Split(new[] { separator }, StringSplitOptions.None);
    }

    /// <summary>Whether the string holds the character.</summary>
    public static bool Contains(this string text, char value)
    {
        return text.IndexOf(value) >= 0;
    }
}
