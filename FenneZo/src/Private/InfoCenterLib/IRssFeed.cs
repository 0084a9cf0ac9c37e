/*
 * Declares one feed item as four read-write strings. PubDate is kept as text, so any date parsing,
 * and the format it expects, is up to the caller.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IRssFeed
    {
        [PrivateUseOnly]
        [DispId(1)]
        string Title { get; set; }
        
        [DispId(2)]
        [PrivateUseOnly]
        string Description { get; set; }
        
        [PrivateUseOnly]
        [DispId(3)]
        string Link { get; set; }
        
        [DispId(4)]
        [PrivateUseOnly]
        string PubDate { get; set; }
    }
}
