/*
 * Declares a download entry that carries two read-write strings, a link and a summary, and has no
 * methods. Nothing here checks the link text.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IERenewalDownload
    {
        [PrivateUseOnly]
        [DispId(1)]
        string Link { get; set; }
        
        [PrivateUseOnly]
        [DispId(2)]
        string Summary { get; set; }
    }
}
