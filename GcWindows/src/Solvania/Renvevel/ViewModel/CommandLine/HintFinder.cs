/*
 * Defines the hint finder base and its result. Filter stores the context, runs CheckValid and then
 * the subclass's DoFilter, and returns an empty result owned by the finder when the context is
 * null or the check fails. A result carries its hint list, an optional exact match and the finder
 * that produced it.
 */
using System.Collections.Generic;


namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal class HintFinderResult
    {
        /// <summary>
        /// A public field; the constructor stores the caller's list by reference.
        /// </summary>
        public IList<HintItem> HintsResult;

        public HintItem? ExactMatchHint { get; private set; }

        public int Count => HintsResult.Count;

        public bool HasResult => Count > 0;

        public HintFinder Finder { get; private set; }

        protected HintFinderResult(HintFinder searcher)
            : this(searcher, new List<HintItem>())
        {
        }
        
        public HintFinderResult(HintFinder searcher, IList<HintItem> hints)
            : this(searcher, hints, null)
        {
        }
        
        public HintFinderResult(HintFinder finder, IList<HintItem> hints, HintItem? exactMatchHint)
        {
            Finder = finder;
            HintsResult = hints;
            ExactMatchHint = exactMatchHint;
        }
        
        public static HintFinderResult EmptyResult(HintFinder finder)
        {
            return new HintFinderResult(finder);
        }
    }

    internal abstract class HintFinder : IHintFinder
    {
        public HintFinderContext FinderCtx { get; protected set; } = null!;

        public HintFinderResult Filter(HintFinderContext ctx)
        {
            if (ctx == null)
            {
                return HintFinderResult.EmptyResult(this);
            }
            // Stored before CheckValid and DoFilter run, because DoFilter implementations read
            // FinderCtx rather than taking the context as an argument.
            FinderCtx = ctx;
            if (!CheckValid())
            {
                return HintFinderResult.EmptyResult(this);
            }

            return DoFilter();
        }

        public abstract HintFinderResult DoFilter();

        protected virtual bool CheckValid()
        {
            return true;
        }
    }
}
