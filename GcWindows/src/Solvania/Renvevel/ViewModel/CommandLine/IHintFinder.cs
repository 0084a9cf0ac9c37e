/*
 * Hint finder that holds a context and filters a given context into a result.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal interface IHintFinder
    {
        HintFinderContext FinderCtx { get; }

        HintFinderResult Filter(HintFinderContext ctx);
    }
}
