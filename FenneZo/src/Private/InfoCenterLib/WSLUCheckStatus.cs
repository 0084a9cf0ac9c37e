/*
 * Each nonzero value is a distinct power of two, so several statuses can be combined and tested
 * bitwise. For example, 1 | 16 gives 17, and (17 & 16) != 0 detects the second flag.
 */
using System.Runtime.InteropServices;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    [PrivateUseOnly]
    [Guid("00000000-0000-0000-0000-000000000000")]
    public enum WSLUCheckStatus
    {
        wsLuFlagsNone = 0,
        wsLuPatchApplyError = 32,
        wsLuPatchAvailable = 1,
        wsLuPatchDownloadError = 16,
        wsLuPatchlistCorrupt = 4,
        wsLuPatchlistDownloadError = 8,
        wsLuPatchNone = 2,
        wsLuUnknownError = 128
    }
}
