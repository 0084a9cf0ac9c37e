/*
 * Numbers the content kinds from 0 to 3. The values run in sequence and are not bit flags, so they
 * cannot be combined.
 */
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [PrivateUseOnly]
    public enum WSContentType
    {
        WS_Content_None = 0,
        WS_Content_Patch = 1,
        WS_Content_Extension = 2,
        WS_Content_Message = 3
    }
}
