using System;
using CppBridge;

namespace WpfApp.Logic
{
    /// <summary>Why the view-model asks the window to close.</summary>
    public enum CloseCause
    {
        Trial,
    }

    public class CloseRequestEventArgs : EventArgs
    {
        public CloseRequestEventArgs(CloseCause cause)
        {
            Cause = cause;
        }

        public CloseCause Cause { get; }
    }

    /// <summary>Asks the view to open the registration (activation) of a product.</summary>
    public class OpenRegisterEventArgs : EventArgs
    {
        public OpenRegisterEventArgs(ProductInfo info, ManagedLicenseInfo licenseInfo, ManagedProductDataArray pluginData, string productName)
        {
            Info = info;
            LicenseInfo = licenseInfo;
            PluginData = pluginData;
            ProductName = productName;
        }

        public ProductInfo Info { get; }
        public ManagedLicenseInfo LicenseInfo { get; }
        public ManagedProductDataArray PluginData { get; }
        public string ProductName { get; }
    }
}
