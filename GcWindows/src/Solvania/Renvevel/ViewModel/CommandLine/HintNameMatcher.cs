/*
 * Classifies how typed text relates to a hint name, ignoring case: equal, the name starts with the
 * text, the name contains the text, or no match.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal class HintNameMatcher
    {

        internal static HintNameCompareType Match(string wholeWord, string matchWord, bool removePrefix)
        {

            if (removePrefix)
            {
                // Leading single quote, underscore and double-quote characters are stripped from
                // both strings, so "_line" and "line" count as a full match.
                matchWord= matchWord.TrimStart('\'','_','"'); 
                wholeWord = wholeWord.TrimStart('\'', '_', '"');
            }

            HintNameCompareType nMatchType = HintNameCompareType.NoMatch;


            if (string.Compare(wholeWord, matchWord, true) == 0)
                nMatchType = HintNameCompareType.FullWordMatch;
            else if (wholeWord.StartsWith(matchWord, System.StringComparison.OrdinalIgnoreCase))
                nMatchType = HintNameCompareType.StartsMatch;
            else if (wholeWord.Contains(matchWord, System.StringComparison.OrdinalIgnoreCase))
                nMatchType = HintNameCompareType.MidStrMatch;

            return nMatchType;
        }
    }


}
