/*
 * Declares a feed channel with title, description, link, language and publication date strings,
 * plus a list of items filled with Add and read back in order with getNext. Items cross as object,
 * so each returned value must be cast to an item interface before its fields can be read.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IRssFeedCollection
    {
        [PrivateUseOnly]
        [DispId(1)]
        string Title { get; set; }
        
        [PrivateUseOnly]
        [DispId(2)]
        string Description { get; set; }
        
        [DispId(3)]
        [PrivateUseOnly]
        string Link { get; set; }
        
        [PrivateUseOnly]
        [DispId(4)]
        string Language { get; set; }
        
        [PrivateUseOnly]
        [DispId(5)]
        string PubDate { get; set; }
        
        [DispId(6)]
        [PrivateUseOnly]
        void Add(object pDispRssItem);
        
        [DispId(7)]
        [PrivateUseOnly]
        object getNext();
    }
}
