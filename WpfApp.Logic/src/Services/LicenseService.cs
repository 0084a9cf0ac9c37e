/*
 * Exposes the licensing library's static Glm calls through ILicenseService, so other code can
 * depend on the interface rather than on Glm itself. Each member of LicenseService forwards its
 * arguments unchanged to the Glm method of the same name and returns its ManagedGlmResult as it
 * is; no member checks, retries or translates a result. The calls cover standalone, automatic,
 * network and dongle activation, listing local and server licences, borrowing and returning,
 * creating requests and importing responses for offline exchange, and reading or updating dongle
 * content.
 */
using System;
using CppBridge;

namespace WpfApp.Services
{
    /// <summary>The licensing library's calls: activation, return, borrow, licence server and USB dongle.</summary>
    public interface ILicenseService
    {
        /// <summary>
        /// product, edition, language and version open every activation call here, and the network
        /// ones add a server address and port.
        /// </summary>
        ManagedGlmResult GlmClientActStandalone(string product, string edition, string language, string version);
        ManagedGlmResult GlmClientActivateAuto(string product, string edition, string language, string version, string licenseCode);
        ManagedGlmResult GlmClientActNetwork(string product, string edition, string language, string version, string serverIp, int port);
        ManagedGlmResult GlmClientActNetDongle(string product, string edition, string language, string version, string serverIp, int port);
        ManagedGlmResult GlmClientActUsbDongle(string product, string edition, string language, string version);
        /// <summary>
        /// licenses is passed by ref so the library can hand back the array it fills, alongside the
        /// result code.
        /// </summary>
        ManagedGlmResult GlmClientEnumLicense(ref LicenseInfoArray licenses);
        ManagedGlmResult GlmClientNetEnumLicense(string serverIp, int port, ref LicenseInfoArray licenses);
        /// <summary>
        /// fulfillmentId comes back through ref, and it is the value GlmClientNetReturn takes as
        /// its own fulfillmentId.
        /// </summary>
        ManagedGlmResult GlmClientNetBorrow(string serverIp, int port, string entitlementId, string expiryDate, ref string fulfillmentId);
        ManagedGlmResult GlmClientNetReturn(string serverIp, int port, string fulfillmentId);
        ManagedGlmResult GlmClientReturnAuto(string licenseCode);
        /// <summary>
        /// The request comes back through content as a pointer the library created;
        /// WriteFlexnetFile saves such a zero-terminated buffer, and GlmClientCharpFree takes the
        /// same pointer back by ref.
        /// </summary>
        ManagedGlmResult GlmClientActivateCreateReq(string licenseCode, ref IntPtr content);
        ManagedGlmResult GlmClientReturnCreateReq(string licenseCode, ref IntPtr content);
        ManagedGlmResult GlmClientCharpFree(ref IntPtr content);
        ManagedGlmResult GlmClientActivateImportResp(string response);
        ManagedGlmResult GlmClientReturnImportResp(string response);
        /// <summary>
        /// Each dongle call names its device with ManagedDeviceType; GlmDongleContent yields a
        /// pointer that GlmDongleContentSave and GlmDongleContentFree take by ref.
        /// </summary>
        ManagedGlmResult GlmDongleGetLicenses(ref ManagedDongleLicenseArray licenses, ManagedDeviceType device);
        ManagedGlmResult GlmDongleGetInfo(ref ManagedDongleInfo info, ManagedDeviceType device);
        ManagedGlmResult GlmDongleContent(ref IntPtr content, ManagedDeviceType device);
        ManagedGlmResult GlmDongleContentSave(ref IntPtr content, string path);
        ManagedGlmResult GlmDongleContentFree(ref IntPtr content);
        /// <summary>
        /// content goes in by ref, so the library may replace the string the caller passed.
        /// </summary>
        ManagedGlmResult GlmDongleUpdateImport(ref string content, ManagedDeviceType device);
    }

    /// <summary>Calls the licensing library.</summary>
    public class LicenseService : ILicenseService
    {
        /// <summary>
        /// The ref parameters are passed on as ref, so whatever Glm writes lands directly in the
        /// caller's variable.
        /// </summary>
        public ManagedGlmResult GlmClientActStandalone(string product, string edition, string language, string version) => Glm.GlmClientActStandalone(product, edition, language, version);
        public ManagedGlmResult GlmClientActivateAuto(string product, string edition, string language, string version, string licenseCode) => Glm.GlmClientActivateAuto(product, edition, language, version, licenseCode);
        public ManagedGlmResult GlmClientActNetwork(string product, string edition, string language, string version, string serverIp, int port) => Glm.GlmClientActNetwork(product, edition, language, version, serverIp, port);
        public ManagedGlmResult GlmClientActNetDongle(string product, string edition, string language, string version, string serverIp, int port) => Glm.GlmClientActNetDongle(product, edition, language, version, serverIp, port);
        public ManagedGlmResult GlmClientActUsbDongle(string product, string edition, string language, string version) => Glm.GlmClientActUsbDongle(product, edition, language, version);
        public ManagedGlmResult GlmClientEnumLicense(ref LicenseInfoArray licenses) => Glm.GlmClientEnumLicense(ref licenses);
        public ManagedGlmResult GlmClientNetEnumLicense(string serverIp, int port, ref LicenseInfoArray licenses) => Glm.GlmClientNetEnumLicense(serverIp, port, ref licenses);
        public ManagedGlmResult GlmClientNetBorrow(string serverIp, int port, string entitlementId, string expiryDate, ref string fulfillmentId) => Glm.GlmClientNetBorrow(serverIp, port, entitlementId, expiryDate, ref fulfillmentId);
        public ManagedGlmResult GlmClientNetReturn(string serverIp, int port, string fulfillmentId) => Glm.GlmClientNetReturn(serverIp, port, fulfillmentId);
        public ManagedGlmResult GlmClientReturnAuto(string licenseCode) => Glm.GlmClientReturnAuto(licenseCode);
        public ManagedGlmResult GlmClientActivateCreateReq(string licenseCode, ref IntPtr content) => Glm.GlmClientActivateCreateReq(licenseCode, ref content);
        public ManagedGlmResult GlmClientReturnCreateReq(string licenseCode, ref IntPtr content) => Glm.GlmClientReturnCreateReq(licenseCode, ref content);
        public ManagedGlmResult GlmClientCharpFree(ref IntPtr content) => Glm.GlmClientCharpFree(ref content);
        public ManagedGlmResult GlmClientActivateImportResp(string response) => Glm.GlmClientActivateImportResp(response);
        public ManagedGlmResult GlmClientReturnImportResp(string response) => Glm.GlmClientReturnImportResp(response);
        public ManagedGlmResult GlmDongleGetLicenses(ref ManagedDongleLicenseArray licenses, ManagedDeviceType device) => Glm.GlmDongleGetLicenses(ref licenses, device);
        public ManagedGlmResult GlmDongleGetInfo(ref ManagedDongleInfo info, ManagedDeviceType device) => Glm.GlmDongleGetInfo(ref info, device);
        public ManagedGlmResult GlmDongleContent(ref IntPtr content, ManagedDeviceType device) => Glm.GlmDongleContent(ref content, device);
        public ManagedGlmResult GlmDongleContentSave(ref IntPtr content, string path) => Glm.GlmDongleContentSave(ref content, path);
        public ManagedGlmResult GlmDongleContentFree(ref IntPtr content) => Glm.GlmDongleContentFree(ref content);
        public ManagedGlmResult GlmDongleUpdateImport(ref string content, ManagedDeviceType device) => Glm.GlmDongleUpdateImport(ref content, device);
    }
}
