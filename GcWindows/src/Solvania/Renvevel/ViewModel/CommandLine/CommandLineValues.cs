/*
 * Small values of the command line: the name-value pairs the content finders read, the input
 * selection range, and the finder of a prompt keyword's abbreviation.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>A name with the value found under it.</summary>
    public class NameValuePair
    {
        public NameValuePair(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>The input selection: Start is the caret, End the other end; it may run backwards.</summary>
    public struct TextSelectionRange
    {
        public TextSelectionRange(int start, int end)
        {
            Start = start;
            End = end;
        }

        public int Start { get; }

        public int End { get; }
    }

    /// <summary>Finds the abbreviation of a prompt keyword.</summary>
    internal static class KeyWordsExtractor
    {
        /// <summary>
        /// The abbreviation is the first run of capital letters and digits in the keyword, as in
        /// "eXit" (X at 1) or "LType" (LT at 0). A keyword without one gives an empty string and
        /// position -1.
        /// </summary>
        public static string FindAbbreviation(string keyword, out int position)
        {
            position = -1;
            if (string.IsNullOrEmpty(keyword))
                return string.Empty;

            int start = 0;
            while (start < keyword.Length && !char.IsUpper(keyword[start]) && !char.IsDigit(keyword[start]))
                start++;
            int end = start;
            while (end < keyword.Length && (char.IsUpper(keyword[end]) || char.IsDigit(keyword[end])))
                end++;
            if (end == start)
                return string.Empty;

            position = start;
            return keyword.Substring(start, end - start);
        }
    }
}
