/*
 * Declares a single web search hit as read-write properties. These are an integer content code, a
 * flag for subscription content, and title, text, URL, content type and published date as strings.
 * PublishedDate is text and ContentCode is a bare int, so turning either into a richer type is
 * left to the caller.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [TypeLibType(4288)]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [PrivateUseOnly]
    public interface IWebSearchResult
    {
        [PrivateUseOnly]
        [DispId(1)]
        int ContentCode { get; set; }
        
        [DispId(2)]
        [PrivateUseOnly]
        string ResultText { get; set; }
        
        [DispId(3)]
        [PrivateUseOnly]
        string PublishedDate { get; set; }
        
        [DispId(4)]
        [PrivateUseOnly]
        string ContentType { get; set; }
        
        [DispId(5)]
        [PrivateUseOnly]
        string ResultTitle { get; set; }
        
        [PrivateUseOnly]
        [DispId(6)]
        bool IsSubscriptionContent { get; set; }
        
        [DispId(7)]
        [PrivateUseOnly]
        string Url { get; set; }
    }
}
