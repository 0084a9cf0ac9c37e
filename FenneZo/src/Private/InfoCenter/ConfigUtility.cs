/*
 * The info-center's settings, read from and written to the user settings store under the
 * "InfoCenter" key. A setting that was never written, or cannot be read, gives its default.
 */
using System.Globalization;
using SVLang.InformationCenter.Aspects;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// Reads and writes the info-center's settings as named values under the InfoCenter subkey of
    /// ConfigStore.UserSettings, each property passing its own name (via nameof) as the value name.
    /// Getters go through Get and a culture-invariant TryParse, so a missing store, a missing
    /// value, a non-string value or text that does not parse all give the property's default.
    /// Setters hand the value to Set as it stands, except LastTimeUpdated, which is written as
    /// round-trip text. Next to it stand fixed store keys, a status text and in-memory product
    /// fields.
    /// </summary>
    internal static class ConfigUtility
    {
        /// <summary>
        /// Also the prefix of the ConfigConstants keys, so renaming it moves those subkeys too.
        /// </summary>
        internal const string SettingsKey = "InfoCenter";

        /// <summary>
        /// Null when UserSettings is null or the stored value is not a string; every getter relies
        /// on that null to fall back to its default.
        /// </summary>
        private static string Get(string name)
        {
            return ConfigStore.UserSettings?.GetSubkeyValue(SettingsKey, name) as string;
        }

        /// <summary>
        /// Does nothing when UserSettings is null, so such writes are dropped.
        /// </summary>
        private static void Set(string name, object value)
        {
            ConfigStore.UserSettings?.SetSubkeyValue(SettingsKey, name, value);
        }

        private static bool GetBool(string name, bool defaultValue)
        {
            bool value;
            // bool.TryParse ignores case and surrounding white space, so "TRUE" reads as true;
            // null or "yes" fails and gives defaultValue.
            return bool.TryParse(Get(name), out value) ? value : defaultValue;
        }

        private static int GetInt(string name, int defaultValue)
        {
            int value;
            // A sign and surrounding spaces are allowed; "12" gives 12, while "1,000" or a value
            // beyond int range fails and gives defaultValue.
            return int.TryParse(Get(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static bool BalloonEnabled { get => GetBool(nameof(BalloonEnabled), true); set => Set(nameof(BalloonEnabled), value); }
        public static bool BalloonMessageOnlineEnabled { get => GetBool(nameof(BalloonMessageOnlineEnabled), true); set => Set(nameof(BalloonMessageOnlineEnabled), value); }
        public static bool BalloonMessageOfflineEnabled { get => GetBool(nameof(BalloonMessageOfflineEnabled), true); set => Set(nameof(BalloonMessageOfflineEnabled), value); }
        public static bool BalloonSupportBalloonEnabled { get => GetBool(nameof(BalloonSupportBalloonEnabled), true); set => Set(nameof(BalloonSupportBalloonEnabled), value); }
        public static bool BalloonChannelBalloonEnabled { get => GetBool(nameof(BalloonChannelBalloonEnabled), true); set => Set(nameof(BalloonChannelBalloonEnabled), value); }
        public static bool BalloonFadingEnabled { get => GetBool(nameof(BalloonFadingEnabled), true); set => Set(nameof(BalloonFadingEnabled), value); }

        /// <summary>Seconds a balloon stays shown.</summary>
        public static int BalloonDisplayDuration { get => GetInt(nameof(BalloonDisplayDuration), 5); set => Set(nameof(BalloonDisplayDuration), value); }

        /// <summary>Opacity of a balloon, from 0 to 1.</summary>
        public static double BalloonOpacity
        {
            get
            {
                double value;
                // The decimal point must be '.': "0.75" gives 0.75, "0,75" fails and gives 0.9; no
                // range check is made, so "1.5" comes back as 1.5.
                return double.TryParse(Get(nameof(BalloonOpacity)), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.9;
            }
            set => Set(nameof(BalloonOpacity), value);
        }

        public static bool AutoCheckForNewDataOnStartup { get => GetBool(nameof(AutoCheckForNewDataOnStartup), true); set => Set(nameof(AutoCheckForNewDataOnStartup), value); }
        public static bool AutoCheckForNewDataOnPathChange { get => GetBool(nameof(AutoCheckForNewDataOnPathChange), false); set => Set(nameof(AutoCheckForNewDataOnPathChange), value); }
        public static bool AutoCheckForNewDataDurationEnabled { get => GetBool(nameof(AutoCheckForNewDataDurationEnabled), false); set => Set(nameof(AutoCheckForNewDataDurationEnabled), value); }

        /// <summary>Minutes between two automatic checks for new data.</summary>
        public static uint AutoCheckForNewDataDuration
        {
            get
            {
                uint value;
                // Unsigned parse: "-5" fails and gives the 60-minute default.
                return uint.TryParse(Get(nameof(AutoCheckForNewDataDuration)), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 60u;
            }
            set => Set(nameof(AutoCheckForNewDataDuration), value);
        }

        /// <summary>
        /// The string settings turn null into an empty string, so these getters never return null.
        /// </summary>
        public static string CountryCode { get => Get(nameof(CountryCode)) ?? string.Empty; set => Set(nameof(CountryCode), value); }
        public static string InstanceCode { get => Get(nameof(InstanceCode)) ?? string.Empty; set => Set(nameof(InstanceCode), value); }
        public static string InstalledProductCode { get => Get(nameof(InstalledProductCode)) ?? string.Empty; set => Set(nameof(InstalledProductCode), value); }
        public static string InstalledProductVersion { get => Get(nameof(InstalledProductVersion)) ?? string.Empty; set => Set(nameof(InstalledProductVersion), value); }

        /// <summary>The search locations the searches are limited to.</summary>
        public static string LocationFilter { get => Get(nameof(LocationFilter)) ?? string.Empty; set => Set(nameof(LocationFilter), value); }

        public static string ProxyServerAddress { get => Get(nameof(ProxyServerAddress)) ?? string.Empty; set => Set(nameof(ProxyServerAddress), value); }
        public static string WebServiceURL { get => Get(nameof(WebServiceURL)) ?? string.Empty; set => Set(nameof(WebServiceURL), value); }

        /// <summary>When new data was last received; default when never.</summary>
        public static DateTime LastTimeUpdated
        {
            get
            {
                DateTime value;
                // RoundtripKind keeps the kind the setter wrote, so a UTC value reads back as UTC;
                // unreadable text gives DateTime.MinValue.
                return DateTime.TryParse(Get(nameof(LastTimeUpdated)), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : default(DateTime);
            }
            // The "o" format writes every tick and the kind, so the getter reads back the same
            // instant.
            set => Set(nameof(LastTimeUpdated), value.ToString("o", CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Keys of the user settings store that the settings pages list.</summary>
    internal static class ConfigConstants
    {
        public const string CONST_Channels = ConfigUtility.SettingsKey + @"\Channels";
        public const string CONST_RssFeeds = ConfigUtility.SettingsKey + @"\RssFeeds";
    }

    /// <summary>Texts of the synchronization state.</summary>
    internal static class StatusConstants
    {
        public const string SyncStatus_Unknown = "Unknown";
    }

    /// <summary>The product the info-center reports as installed.</summary>
    internal static class InstalledProducts
    {
        /// <summary>
        /// Held only in memory; unlike ConfigUtility's InstalledProductCode and
        /// InstalledProductVersion these are not written to the settings store.
        /// </summary>
        public static string ProdCode { get; set; }
        public static string ProdVersion { get; set; }
        public static string CountryCode { get; set; }
    }
}
