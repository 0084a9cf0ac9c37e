/*
 * Maps a product's licence settings onto ini files through IniFile: a licence ini built under the
 * root given at construction, a ProductVersions.ini beside the program, and an app stats file
 * whose path each call receives. Callers get the licence ini path from GetLicenseIniPath and then
 * pass it to the read and update methods. The class keeps only the two base paths and caches
 * nothing between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using WpfApp.Logic;

namespace WpfApp.Services
{
    /// <summary>The licence ini (licence server address), the editions of each product and the "don't prompt" trial list.</summary>
    public interface IConfigurationService
    {
        (string ip, string port) ReadNetworkConfig(string licenseIniPath);
        string GetLicenseIniPath(string product, string language, string version, ILicenseService licenseService);
        string GetProductVersionDisplay(string product, string version);
        void LoadProductVersions(string product, ObservableCollection<ProductVersionModel> versions);
        IEnumerable<string> GetNoPromptTrialProducts(string appStatsPath);
        void UpdateNetworkConfig(string licenseIniPath, string ip, string port);
        void UpdateNetworkIpConfig(string licenseIniPath, string ip);
        void AddNoPromptTrialProduct(string appStatsPath, string productName);
        void RemoveNoPromptTrialProduct(string appStatsPath, string productName);
    }

    /// <summary>
    /// The licence ini of a product lies at &lt;root&gt;/&lt;product&gt;/&lt;version&gt;/&lt;language&gt;/license.ini; its [Server] section
    /// holds the licence server's Ip and Port. The editions come from ProductVersions.ini in the program's folder
    /// (one section a product, globalName=localName lines). The "don't prompt" list is the [NoPromptTrial] section of the app stats file.
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        private const string ServerSection = "Server";
        private const string NoPromptSection = "NoPromptTrial";
        /// <summary>
        /// Root of every licence ini path; MainWindow passes the CommonApplicationData folder.
        /// </summary>
        private readonly string mLicenseRoot;
        /// <summary>
        /// Fixed at construction from the app domain's base directory, so the editions file comes
        /// from the program's folder whatever the current directory is.
        /// </summary>
        private readonly string mProductVersionsPath;

        public ConfigurationService(string licenseRoot)
        {
            mLicenseRoot = licenseRoot;
            mProductVersionsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProductVersions.ini");
        }

        public string GetLicenseIniPath(string product, string language, string version, ILicenseService licenseService)
        {
            // The path takes version before language, the reverse of the parameter order: product
            // "DalveraCAD", language "zh-CN" and version "2026" give
            // <root>\DalveraCAD\2026\zh-CN\license.ini. Path.Combine throws on a null part.
            return Path.Combine(mLicenseRoot, product, version, language, "license.ini");
        }

        public (string ip, string port) ReadNetworkConfig(string licenseIniPath)
        {
            // Both [Server] values are read by separate calls and returned as one pair.
            return (IniFile.ReadValue(licenseIniPath, ServerSection, "Ip"), IniFile.ReadValue(licenseIniPath, ServerSection, "Port"));
        }

        public void UpdateNetworkConfig(string licenseIniPath, string ip, string port)
        {
            IniFile.WriteValue(licenseIniPath, ServerSection, "Ip", ip);
            IniFile.WriteValue(licenseIniPath, ServerSection, "Port", port);
        }

        public void UpdateNetworkIpConfig(string licenseIniPath, string ip)
        {
            // Writes only the Ip key and leaves the stored Port as it is.
            IniFile.WriteValue(licenseIniPath, ServerSection, "Ip", ip);
        }

        public string GetProductVersionDisplay(string product, string version)
        {
            // Returns the version unchanged without looking at the product.
            return version;
        }

        public void LoadProductVersions(string product, ObservableCollection<ProductVersionModel> versions)
        {
            // Adds to the collection without clearing it, so a second call for the same product
            // lists each edition twice; each key becomes globalName and each value localName.
            foreach (var entry in IniFile.ReadSection(mProductVersionsPath, product))
                versions.Add(new ProductVersionModel { globalName = entry.Key, localName = entry.Value });
        }

        public IEnumerable<string> GetNoPromptTrialProducts(string appStatsPath)
        {
            // Only the key names make up the list, whatever their values. ToList takes a snapshot,
            // so later file changes don't alter a list already returned.
            return IniFile.ReadSection(appStatsPath, NoPromptSection).Select(e => e.Key).ToList();
        }

        public void AddNoPromptTrialProduct(string appStatsPath, string productName)
        {
            IniFile.WriteValue(appStatsPath, NoPromptSection, productName, "1");
        }

        public void RemoveNoPromptTrialProduct(string appStatsPath, string productName)
        {
            // Passes null as the value where AddNoPromptTrialProduct writes "1".
            IniFile.WriteValue(appStatsPath, NoPromptSection, productName, null);
        }
    }
}
