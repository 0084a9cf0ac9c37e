/*
 * Declares a module record of five read-write strings. Progress and LastAccess are typed as
 * string, not as numbers or dates, so any parsing into those forms falls to the caller, and the
 * text format depends on whoever sets it.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IELearningModule
    {
        [PrivateUseOnly]
        [DispId(1)]
        string ModuleName { get; set; }
        
        [DispId(2)]
        [PrivateUseOnly]
        string Id { get; set; }
        
        [DispId(3)]
        [PrivateUseOnly]
        string Description { get; set; }
        
        [PrivateUseOnly]
        [DispId(4)]
        string Progress { get; set; }
        
        [DispId(5)]
        [PrivateUseOnly]
        string LastAccess { get; set; }
    }
}
