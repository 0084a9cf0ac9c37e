/*
 * Uses the same numbers 0 to 3 as WSContentType, member for member, so a cast between the two
 * enums keeps matching names.
 */
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [PrivateUseOnly]
    public enum WSChannelType
    {
        WS_Channel_None = 0,
        WS_Channel_Patch = 1,
        WS_Channel_Extension = 2,
        WS_Channel_Message = 3
    }
}
