/*
 * Declares a titled category that collects download results through Add and hands them back in
 * sequence through getNext, both as untyped objects.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IERenewalCategory
    {
        [PrivateUseOnly]
        [DispId(1)]
        string Title { get; set; }
        
        [DispId(2)]
        [PrivateUseOnly]
        void Add(object pDispDownloadResult);
        
        [DispId(3)]
        [PrivateUseOnly]
        object getNext();
    }
}
