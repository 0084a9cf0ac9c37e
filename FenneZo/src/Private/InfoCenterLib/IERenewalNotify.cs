/*
 * Declares a notification record made of five strings, for the message, its class, header,
 * identifier and URL, plus an integer DisplayTimes. All members are plain read-write properties
 * with fixed dispatch identifiers, so late-bound callers keep working only while those numbers
 * stay the same.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [Guid("00000000-0000-0000-0000-000000000000")]
    [TypeLibType(4288)]
    [PrivateUseOnly]
    public interface IERenewalNotify
    {
        [DispId(1)]
        [PrivateUseOnly]
        string Message { get; set; }
        
        [PrivateUseOnly]
        [DispId(2)]
        string MessageClass { get; set; }
        
        [PrivateUseOnly]
        [DispId(3)]
        string MessageHeader { get; set; }
        
        [PrivateUseOnly]
        [DispId(4)]
        string MessageID { get; set; }
        
        [DispId(5)]
        [PrivateUseOnly]
        string URL { get; set; }
        
        [PrivateUseOnly]
        [DispId(6)]
        int DisplayTimes { get; set; }
    }
}
