// Stand-in for the licensing library's calls (activation, return, borrow, licence server, USB dongle).
// No licence server, licence store or dongle stands behind it: every call refuses, enumerations find nothing,
// and no request content is created.
using System;

namespace CppBridge
{
    public static class Glm
    {
        private const ManagedGlmResult Refused = ManagedGlmResult.Unauthorized;
        private const ManagedGlmResult NoDongle = ManagedGlmResult.DeviceNotFound;

        public static ManagedGlmResult GlmClientActStandalone(string product, string edition, string language, string version) => Refused;

        public static ManagedGlmResult GlmClientActivateAuto(string product, string edition, string language, string version, string licenseCode) => Refused;

        public static ManagedGlmResult GlmClientActNetwork(string product, string edition, string language, string version, string serverIp, int port) => Refused;

        public static ManagedGlmResult GlmClientActNetDongle(string product, string edition, string language, string version, string serverIp, int port) => Refused;

        /// <summary>
        /// A USB dongle activation answers DeviceNotFound rather than Unauthorized, so a caller
        /// that checks the result code takes its no-dongle branch here, not its refusal branch.
        /// </summary>
        public static ManagedGlmResult GlmClientActUsbDongle(string product, string edition, string language, string version) => NoDongle;

        public static ManagedGlmResult GlmClientEnumLicense(ref LicenseInfoArray licenses)
        {
            // The ref array is replaced by a new empty one, so Count() is 0 afterwards and no
            // entries from an earlier call remain.
            licenses = new LicenseInfoArray();
            return Refused;
        }

        public static ManagedGlmResult GlmClientNetEnumLicense(string serverIp, int port, ref LicenseInfoArray licenses)
        {
            licenses = new LicenseInfoArray();
            return Refused;
        }

        public static ManagedGlmResult GlmClientNetBorrow(string serverIp, int port, string entitlementId, string expiryDate, ref string fulfillmentId) => Refused;

        public static ManagedGlmResult GlmClientNetReturn(string serverIp, int port, string fulfillmentId) => Refused;

        public static ManagedGlmResult GlmClientReturnAuto(string licenseCode) => Refused;

        public static ManagedGlmResult GlmClientActivateCreateReq(string licenseCode, ref IntPtr content)
        {
            // The content pointer is always set to zero, so no native buffer comes back to free.
            content = IntPtr.Zero;
            return Refused;
        }

        public static ManagedGlmResult GlmClientReturnCreateReq(string licenseCode, ref IntPtr content)
        {
            content = IntPtr.Zero;
            return Refused;
        }

        public static ManagedGlmResult GlmClientCharpFree(ref IntPtr content)
        {
            content = IntPtr.Zero;
            return Refused;
        }

        public static ManagedGlmResult GlmClientActivateImportResp(string response) => Refused;

        public static ManagedGlmResult GlmClientReturnImportResp(string response) => Refused;

        public static ManagedGlmResult GlmDongleGetLicenses(ref ManagedDongleLicenseArray licenses, ManagedDeviceType device)
        {
            licenses = new ManagedDongleLicenseArray();
            return NoDongle;
        }

        public static ManagedGlmResult GlmDongleGetInfo(ref ManagedDongleInfo info, ManagedDeviceType device) => NoDongle;

        public static ManagedGlmResult GlmDongleContent(ref IntPtr content, ManagedDeviceType device)
        {
            content = IntPtr.Zero;
            return NoDongle;
        }

        public static ManagedGlmResult GlmDongleContentSave(ref IntPtr content, string path) => NoDongle;

        public static ManagedGlmResult GlmDongleContentFree(ref IntPtr content)
        {
            content = IntPtr.Zero;
            return NoDongle;
        }

        public static ManagedGlmResult GlmDongleUpdateImport(ref string content, ManagedDeviceType device) => NoDongle;
    }
}
