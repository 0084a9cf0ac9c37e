// Stand-in for the licensing library's result, device and licence-type codes.
namespace CppBridge
{
    public enum ManagedGlmResult
    {
        Success = 0,
        Unauthorized,
        DeviceNotFound,
    }

    public enum ManagedDeviceType
    {
        DeviceAll = 0,
        DeviceMoway,
        DeviceThirdparty,
    }

    public enum ManagedLicenseType
    {
        Standalone = 0,
        Network,
        UsbStandalone,
        UsbNetwork,
    }
}
