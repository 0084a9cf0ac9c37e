using System.Collections.Generic;
using WpfApp.Services;

namespace WpfApp.Logic
{
    /// <summary>The product the licence manager is opened for.</summary>
    public class ProductInfo
    {
        public string product { get; set; }
        public string language { get; set; }
        public string edition { get; set; }
        public string version { get; set; }
        public bool bShowReturnTab { get; set; }
    }

    /// <summary>An edition offered for a product: its local and its global name.</summary>
    public class ProductVersionModel
    {
        public string localName { get; set; }
        public string globalName { get; set; }
    }

    /// <summary>A plug-in still in trial, as the plug-in list shows it.</summary>
    public class PluginItem
    {
        public string name { get; set; }
        public int daysLeft { get; set; }
        public bool showIgnoreOption { get; set; }
        /// <summary>Set by the view's "don't prompt" check box.</summary>
        public bool isIgnore { get; set; }
        public ILocalizationService LocService { get; set; }
    }

    /// <summary>A feature of a licence on the licence server.</summary>
    public class FeatureInfo
    {
        public int nVersion { get; set; }
        public string strEdition { get; set; }
        public string strFeatureName { get; set; }
        public string strLanguages { get; set; }
        public string strProduct { get; set; }
    }

    /// <summary>A licence the server offers for borrowing.</summary>
    public class BorrowableLicense
    {
        public string entitlementId { get; set; }
        public string name { get; set; }
        public string version { get; set; }
        public int count { get; set; }
        public List<FeatureInfo> features { get; } = new List<FeatureInfo>();
    }

    /// <summary>A licence of this machine that can be returned.</summary>
    public class ReturnableLicense
    {
        public string productVersion { get; set; }
        public string fulfillmentId { get; set; }
        public string licenseCode { get; set; }
        public string status { get; set; }
        public string expiryDate { get; set; }
        public string licenseFlag { get; set; }
    }

    /// <summary>A licence held by a standalone USB dongle.</summary>
    public class UsbLicense
    {
        public string product { get; set; }
        public string licenseCode { get; set; }
    }
}
