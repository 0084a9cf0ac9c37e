// Stand-in for the licensing library's licence records: the current licence, the licences of a machine or server,
// and the products with their plug-ins.
namespace CppBridge
{
    public class ManagedLicenseInfo
    {
        public string productName;
        public string productEdition;
        public string productLanguage;
        public string dongleid;
        public string serial;
        public string expirateDate;
        public ManagedLicenseType licenseType;
        public bool isTrial;
        /// <summary>Days left; a negative count means the licence is permanent.</summary>
        public int daysRemain;
    }

    public class ManagedLicenseFeature
    {
        public string strProduct;
        public string strEdition;
        /// <summary>Language codes separated by ';'.</summary>
        public string strLanguages;
        public string strFeatureName;
        public int nVersion;
    }

    public class ManagedLicense
    {
        public string entitlementId;
        public string fulfillmentId;
        /// <summary>Expiry as dd-MMM-yyyy.</summary>
        public string expirateDate;
        public int countHybrid;
        public int trustFlags;
        public bool isFromServer;
        public bool isTrial;
        public bool isDisabled;
        public ManagedArray<ManagedLicenseFeature> features = new ManagedArray<ManagedLicenseFeature>();
    }

    public class LicenseInfoArray : ManagedArray<ManagedLicense>
    {
    }

    public class ManagedPluginInfo
    {
        public string productName;
        public bool showPrompts;
    }

    public class ManagedProductData
    {
        public ManagedPluginInfo pluginInfo = new ManagedPluginInfo();
        /// <summary>Null when the product has no licence.</summary>
        public ManagedLicenseInfo licenseInfo;
    }

    public class ManagedProductDataArray : ManagedArray<ManagedProductData>
    {
    }
}
