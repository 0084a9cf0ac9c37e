/*
 * Declares a list of web search results that is filled with Add and read back with getNext. A
 * read-write QueryString string is carried alongside the results.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [TypeLibType(4288)]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [PrivateUseOnly]
    public interface ISearchResultCollection
    {
        [DispId(1)]
        [PrivateUseOnly]
        void Add(object pDispWebSearchResult);
        
        [DispId(2)]
        [PrivateUseOnly]
        object getNext();
        
        [DispId(3)]
        [PrivateUseOnly]
        string QueryString { get; set; }
    }
}
