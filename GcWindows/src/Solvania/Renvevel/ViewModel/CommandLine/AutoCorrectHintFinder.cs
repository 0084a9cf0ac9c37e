/*
 * Produces spelling-corrected suggestions for the typed text and stores them on the shared finder
 * context. In fast-finder mode the result is kept only when the correction list reports a clear
 * winner, and then it is cut down to its first hint.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    using Solvania.Renvevel.Windows.Data;
    using System.Collections.Generic;

    internal class AutoCorrectHintFinder : FilterHintFinder
    {
        public override HintFinderResult DoFilter()
        {
            FinderCtx.AutoCorrectResult = base.DoFilter();
            if (FinderCtx.FastFinder)
            {
                if (!FinderCtx.AutoCorrectHasQuiteSimilar)
                {
                    FinderCtx.AutoCorrectResult = HintFinderResult.EmptyResult(this);
                }
                else
                {
                    // Counting down to index 1 removes every hint except the first one.
                    for (int i = FinderCtx.AutoCorrectResult.HintsResult.Count - 1; i > 0; i--)
                    {
                        FinderCtx.AutoCorrectResult.HintsResult.RemoveAt(i);
                    }
                }
            }

            return FinderCtx.AutoCorrectResult;
        }

        protected override IEnumerable<CommandLineItem> GetCommandLineItems()
        {
            using (AutoCorrectList list = new AutoCorrectList(FinderCtx.InputText, AutoCorrectType.eAll))
            {
                // The flag is set when enumeration begins inside base.DoFilter, so it is current
                // by the time DoFilter checks it.
                FinderCtx.AutoCorrectHasQuiteSimilar = list.HasClearWinner;
                for (int i = 0; i < list.Length; i++)
                {
                    yield return list[i];
                }
            }
        }
    }
}
