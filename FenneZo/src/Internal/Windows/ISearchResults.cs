/*
 * Collects search matches through Add, and IsSearchCanceled lets a searcher check whether the
 * search was canceled.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// provides a method for aggregating the results of a search by text.
    /// </summary>
    [InternalUseOnly]
    public interface ISearchResults
    {
        [InternalUseOnly]
        bool IsSearchCanceled { get; }

        [InternalUseOnly]
        void Add(SearchResult result);
    }
}
