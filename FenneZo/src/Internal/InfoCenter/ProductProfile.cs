/*
 * Holds product profile values as plain public string fields, in the form GetProductProfile
 * returns to Info Center hosts.
 */
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    /// <summary>
    /// Structure for encapsulating product profile information for Info Center hosts.
    /// </summary>
    [InternalUseOnly]
    public struct ProductProfile
    {
        /// <summary>
        /// A default instance leaves every field null, so readers must allow for missing values.
        /// </summary>
        public string Locale;
        public string ProductHKCUPath;
        public string ProductHKLMPath;
        public string ProductNameVersion;
        public string ProductMsiGuid;
        public string ProductPath;
        public string ProductName;
        public string ProductLine;
        public string Release;
        public string SerialNumber;
        public string SubscriptionID;
        public string SubscriptionMacID;
        public string UserDataFilePath;
    }
}
