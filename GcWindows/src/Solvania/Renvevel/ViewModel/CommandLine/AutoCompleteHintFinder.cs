/*
 * Collects command and system-variable suggestions for the typed text, with system variables
 * ranked first, and stores them on the shared finder context. The base filter pulls candidates
 * through GetCommandLineItems. StartsMatchItem then picks the one item the input most directly
 * begins. CmdContentHintFinder later reads both stored values, so they reflect the current input
 * only if this finder has already filtered.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    using Solvania.Renvevel.Windows.Data;
    using System.Collections.Generic;

    internal class AutoCompleteHintFinder : FilterHintFinder
    {
        public override HintFinderResult DoFilter()
        {
            FinderCtx.AutoCompleteResult = base.DoFilter();
            FinderCtx.StartsMatchFromAutoComplete = StartsMatchItem(FinderCtx.AutoCompleteResult);
            return FinderCtx.AutoCompleteResult;
        }

        protected override IEnumerable<CommandLineItem> GetCommandLineItems()
        {
            // Items are yielded lazily, so the list stays open while the base filter enumerates
            // and is disposed when enumeration ends or stops early.
            using (AutoCompleteList list = new AutoCompleteList(FinderCtx.InputText, CommandCompletionType.eSysvarFirst))
            {
                for (int i = 0; i < list.Length; i++)
                {
                    yield return list[i];
                }
            }
        }

        private CmdSysvarHintItem StartsMatchItem(HintFinderResult finderResult)
        {
            if (!finderResult.HasResult)
            {
                return null;
            }

            var exactSysvarItem = finderResult.ExactMatchHint as CmdSysvarHintItem;
            // An exact sysvar match always wins; without separate sysvar handling the exact match
            // is returned even when it is null.
            if (exactSysvarItem != null || !CmdLineSettingsHelp.Instance.SeparateSysvar)
            {
                return exactSysvarItem;
            }

            // Hints are scanned in result order, and the scan stops at the first mid-string match,
            // so only the leading run of starts-with matches counts.
            foreach (HintItem hint in finderResult.HintsResult)
            {
                HintNameCompareType matchType = HintNameMatcher.Match(hint.Value, FinderCtx.InputText, true);
                if (matchType == HintNameCompareType.MidStrMatch)
                {
                    break;
                }

                if (matchType == HintNameCompareType.StartsMatch)
                {
                    // A later starts-match overwrites an earlier one; if it is not a
                    // CmdSysvarHintItem the cast yields null. A SysVar hint ends the scan and
                    // keeps its result.
                    exactSysvarItem = hint as CmdSysvarHintItem;
                    if (hint.Type == HintCategoryType.SysVar)
                    {
                        break;
                    }
                }
            }

            return exactSysvarItem;
        }
    }
}
