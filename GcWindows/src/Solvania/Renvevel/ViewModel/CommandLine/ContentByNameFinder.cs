/*
 * Base for finders that match the typed text against the names of one content type and turn the
 * matches into hint items. Subclasses supply the name/value pairs. DoFilter matches each name,
 * builds hints in name order, and records the first full-word match as the exact hint. A name that
 * does not match can still be listed if the input equals the general match string, or if the
 * underlying command set by CmdContentHintFinder is one of RelativeCommands.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    using Solvania.Renvevel.Windows.Data;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    internal abstract class ContentByNameFinder : HintFinder
    {
        public ContentHintItemType ContentHintItemType { get; set; }

        internal string GeneralMatchString { get; set; }

        internal StringCollection RelativeCommands { get; set; }

        internal string DataItemCollectionName { get; set; }

        protected abstract IEnumerable<NameValuePair> GetNameValues();

        public override HintFinderResult DoFilter()
        {
            HintItem exactMatchHint = null;
            // Hints are kept in name order by the default string comparer, and a repeated name
            // replaces the earlier hint.
            SortedList<string, HintItem> sortedHints = new SortedList<string, HintItem>();
            foreach (NameValuePair nameValue in GetNameValues())
            {
                HintNameCompareType matchType = Match(nameValue.Name, FinderCtx.InputText);
                if (matchType != HintNameCompareType.NoMatch)
                {
                    HintItem hint = CreateHintItem(nameValue);
                    if (hint != null)
                    {
                        sortedHints[nameValue.Name] = hint;
                    }

                    // Takes the first full-word match. If that match produced no hint, a later
                    // full-word match can still take its place.
                    if (exactMatchHint == null && matchType == HintNameCompareType.FullWordMatch)
                    {
                        exactMatchHint = hint;
                    }
                }
            }

            return new HintFinderResult(this, sortedHints.Values, exactMatchHint);
        }

        private HintNameCompareType Match(string name, string sInput)
        {
            HintNameCompareType nameMatch = HintNameMatcher.Match(name, sInput, false);
            // When the name itself does not match, the whole content type can still be offered.
            // This happens when the input equals the general word, in any case, or when the
            // resolved command relates to this type. In that case every item returns GeneralMatch
            // and is listed.
            if (nameMatch == HintNameCompareType.NoMatch)
            {
                if (string.Equals(sInput, GeneralMatchString, System.StringComparison.OrdinalIgnoreCase) ||
                    (RelativeCommands != null
                    && !string.IsNullOrEmpty(FinderCtx.UnderlyingCommandName)
                    && RelativeCommands.Contains(FinderCtx.UnderlyingCommandName)))
                {
                    return HintNameCompareType.GeneralMatch;
                }
            }

            return nameMatch;
        }

        protected virtual HintItem CreateHintItem(NameValuePair item)
        {
            HintItem hitItem = null;
            // Types not listed here produce null, and DoFilter leaves null hints out of the
            // result.
            switch (ContentHintItemType)
            {
                case ContentHintItemType.eAutoComplete:
                case ContentHintItemType.eAutoCorrect:
                    hitItem = new CmdSysvarHintItem(item.Value as CommandLineItem);
                    break;
                case ContentHintItemType.eBlock:
                case ContentHintItemType.eLayer:
                case ContentHintItemType.eVisualStyle:
                case ContentHintItemType.eDimStyle:
                case ContentHintItemType.eTextStyle:
                    hitItem = new CmdContentHintItem(item.Value as INamedValue, ContentHintItemType);
                    break;
                case ContentHintItemType.eHatch:
                    // Hatch items are built from a plain pattern name, so they carry no
                    // NamedValue.
                    hitItem = new CmdContentHintItem(item.Value as string, ContentHintItemType);
                    break;
                default:
                    break;
            }

            return hitItem;
        }
    }
}
