/*
 * The command line's hint items and what the finders pass between them: a hint (name, value,
 * category, icon, tool tip and the command that runs it) and the finder context that one search
 * fills in.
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
}
