/*
 * Declares the COM contract used to fetch web service data. GetSubAwareStatus returns an int, and
 * the other Get methods return an untyped object whose concrete type is set by the COM side, so
 * callers check it before casting. Plain C# string parameters on an imported COM interface are
 * marshaled as BSTRs by default. IsActive is the only member marked as runtime-implemented.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [ComImport]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IWebServiceManager
    {
        [DispId(1)]
        [PrivateUseOnly]
        int GetSubAwareStatus(string url, string clientinfo);
        
        [DispId(2)]
        [PrivateUseOnly]
        object GetELearning(string url, string clientinfo);
        
        [PrivateUseOnly]
        [DispId(3)]
        object GetWebSearchResult(string url, string searchText, bool allLanguages, int noOfResults, string upiPath);
        
        [PrivateUseOnly]
        [DispId(4)]
        object GetRssFeed(string address, bool isOnlyHeader);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PrivateUseOnly]
        [DispId(5)]
        bool IsActive();
        
        [DispId(6)]
        object GetSubStatus(string url, string userid, string clientinfo);
    }
}
