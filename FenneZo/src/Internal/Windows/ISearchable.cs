/*
 * A searchable component receives the search text and adds its matches to the supplied
 * ISearchResults collector.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Defines functionality that allow Ribbon components to
    /// participate in user initiated search
    /// </summary>
    public interface ISearchable
    {
        [InternalUseOnly]
        void Search(string searchText, ISearchResults results);
    }
}
