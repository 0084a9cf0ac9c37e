/*
 * The command line's hint items and what the finders pass between them: a hint (name, value,
 * category, icon, tool tip and the command that runs it), the finder context that one search fills
 * in, the name-value pairs the content finders read, the input selection range, and the keyword
 * abbreviation finder.
 */
using System.Windows.Input;
using System.Windows.Media;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>One entry of the suggestion list.</summary>
    internal abstract class HintItem
    {
        /// <summary>The text shown in the list.</summary>
        public string Name { get; set; }

        /// <summary>The text that replaces the input when the hint is chosen.</summary>
        public string Value { get; set; }

        public HintCategoryType Type { get; set; }

        public virtual ImageSource? Image { get; set; }

        public virtual object? ToolTip { get; set; }

        public bool ShowsImage { get; set; }

        public bool ShowsToolTip { get; set; }

        /// <summary>Runs the hint when it is clicked; the hint itself is the parameter.</summary>
        public ICommand? Command { get; set; }

        public bool IsCommandOrSysvarHint => Type == HintCategoryType.Command || Type == HintCategoryType.SysVar;

        /// <summary>The string sent to the command line to run the hint; by default its value.</summary>
        public virtual string GetCommandExecutableString()
        {
            return Value;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>What one search of the finders learns, read by the finders that run after it.</summary>
    internal class HintFinderContext
    {
        public HintFinderContext(string inputText)
        {
            InputText = inputText ?? string.Empty;
        }

        /// <summary>The typed text the hints are looked up for.</summary>
        public string InputText { get; }

        /// <summary>Set for the quick lookup done on Enter: autocorrect keeps only a clear winner and content is not searched.</summary>
        public bool FastFinder { get; set; }

        public HintFinderResult AutoCompleteResult { get; set; }

        public HintFinderResult AutoCorrectResult { get; set; }

        /// <summary>Whether the autocorrect list has a clear winner.</summary>
        public bool AutoCorrectHasQuiteSimilar { get; set; }

        public HintFinderResult DwgContentSearchResult { get; set; }

        /// <summary>The autocomplete hint that the input starts, picked when the input is not a full name.</summary>
        public CmdSysvarHintItem StartsMatchFromAutoComplete { get; set; }

        /// <summary>The upper-case command behind the first autocomplete hint, for the content finders.</summary>
        public string UnderlyingCommandName { get; set; } = string.Empty;

        public bool HasResult(HintFinderResult result)
        {
            return result != null && result.HasResult;
        }
    }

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
