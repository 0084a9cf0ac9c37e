/*
 * net48 compatibility for the shell's files: the few framework members that the code calls and
 * .NET Framework 4.8 lacks, as extension members, so the calls stay as they were written.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;

internal static class Net48Compatibility
{
    extension(Array)
    {
        /// <summary>Sets every element of the array to the value.</summary>
        public static void Fill<T>(T[] array, T value)
        {
            for (int i = 0; i < array.Length; i++)
                array[i] = value;
        }
    }

    extension(double)
    {
        /// <summary>Parses a floating-point number in the given culture's format.</summary>
        public static bool TryParse(string s, IFormatProvider provider, out double result)
        {
            return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, provider, out result);
        }
    }

    extension(IntPtr)
    {
        /// <summary>The handle's bits with the flags set, as newer frameworks allow on IntPtr.</summary>
        public static IntPtr operator |(IntPtr value, int flags)
        {
            return (IntPtr)((long)value | flags);
        }

        /// <summary>The handle's bits with only the flags' bits kept.</summary>
        public static IntPtr operator &(IntPtr value, int flags)
        {
            return (IntPtr)((long)value & flags);
        }
    }

    /// <summary>Whether the string ends with the character.</summary>
    public static bool EndsWith(this string text, char value)
    {
        return text.Length > 0 && text[text.Length - 1] == value;
    }

    /// <summary>Whether the string holds the character.</summary>
    public static bool Contains(this string text, char value)
    {
        return text.IndexOf(value) >= 0;
    }

    /// <summary>Whether the string holds the value, compared as the comparison says.</summary>
    public static bool Contains(this string text, string value, StringComparison comparisonType)
    {
        return text.IndexOf(value, comparisonType) >= 0;
    }

    /// <summary>Takes every item out of the queue.</summary>
    public static void Clear<T>(this ConcurrentQueue<T> queue)
    {
        while (queue.TryDequeue(out _))
        {
        }
    }
}
