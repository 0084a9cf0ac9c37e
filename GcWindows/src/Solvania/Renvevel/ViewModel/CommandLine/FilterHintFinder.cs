/*
 * Wraps each command-line item a subclass supplies in a hint item; every item is listed whatever
 * was typed, and an item that matches the input as a full word becomes the exact match.
 */
using System.Collections.Generic;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal abstract class FilterHintFinder : HintFinder
    {
        protected abstract IEnumerable<CommandLineItem> GetCommandLineItems();

        public override HintFinderResult DoFilter()
        {
            HintItem? exactMatchItem = null;
            var options = new List<HintItem>();
            foreach (var item in GetCommandLineItems())
            {
                var option = new CmdSysvarHintItem(item);
                options.Add(option);
                if (HintNameMatcher.Match(item.Value, FinderCtx.InputText, true) ==
                    HintNameCompareType.FullWordMatch)
                {
                    // A later full match overwrites an earlier one, so the last matching item is
                    // the one reported.
                    exactMatchItem = option;
                }
            }

            return new HintFinderResult(this, options, exactMatchItem);
        }
    }
}
