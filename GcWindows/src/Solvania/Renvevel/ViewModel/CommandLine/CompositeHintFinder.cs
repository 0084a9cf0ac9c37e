/*
 * Combines several child hint finders into one: DoFilter runs each finder in FinderList and
 * concatenates all of their hints into a single result owned by this composite.
 */
using System.Collections.Generic;

namespace Solvania.Renvevel.ViewModel.CommandLine;

internal abstract class CompositeHintFinder : HintFinder
{
    public IList<HintFinder> FinderList { get; set; }

    public CompositeHintFinder()
    {
        FinderList = new List<HintFinder>();
    }

    protected IList<HintFinderResult> SubFilter()
    {
        var results = new List<HintFinderResult>();
        foreach (var finder in FinderList)
        {
            // Each child gets the context already stored on this finder, and it may return an
            // empty result if its own check fails.
            var childResult = finder.Filter(FinderCtx);
            results.Add(childResult);
        }

        return results;
    }

    protected HintFinderResult MergeResults(IList<HintFinderResult> results)
    {
        HintItem? exactMatchItem = null;
        var mergedList = new List<HintItem>();
        foreach (var result in results)
        {
            // The first exact match in list order wins; later ones are dropped, but their hints
            // are still merged.
            if (exactMatchItem == null && result.ExactMatchHint != null)
            {
                exactMatchItem = result.ExactMatchHint;
            }
            mergedList.AddRange(result.HintsResult);
        }
        
        return new HintFinderResult(this, mergedList, exactMatchItem);
    }

    public override HintFinderResult DoFilter()
    {
        var results = SubFilter();

        return MergeResults(results);
    }
}
