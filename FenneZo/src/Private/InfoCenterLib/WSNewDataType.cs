/*
 * The values are distinct powers of two from 1 to 512, with None as zero, so several kinds fit
 * into one int. For example, 1 | 8 gives 9, and masking 9 with 8 leaves 8.
 */
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [PrivateUseOnly]
    public enum WSNewDataType
    {
        WS_NewData_Channel = 4,
        WS_NewData_Extension = 2,
        WS_NewData_Message = 8,
        WS_NewData_NetworkError = 32,
        WS_NewData_None = 0,
        WS_NewData_Patch = 1,
        WS_NewData_ServerError = 64,
        WS_NewData_UnknownCountry = 512,
        WS_NewData_UnknownError = 128,
        WS_NewData_UnknownProdLoc = 256,
        WS_NewData_Wizard = 16
    }
}
