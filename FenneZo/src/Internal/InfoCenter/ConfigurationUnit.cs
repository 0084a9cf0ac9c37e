/*
 * Models one configuration entry (name, group, address, description, time, display slot and
 * checked state), loaded either from the user settings store under a subkey or from explicit
 * values. The settings constructor clamps the display slot to 0–4 and turns the entry's own flag
 * and a shared manageability flag into Checked. Equality compares four text fields without regard
 * to case, which the collection type relies on when comparing and searching.
 */
using Solvania.Internal.InfoCenter;
using Solvania.Windows;
using SVLang.InformationCenter.Aspects;
using System;
using Debug = System.Diagnostics.Debug;

namespace Solvania.Internal.InfoCenter
{
    [PrivateUseOnly]
    public class ConfigurationUnit : System.ComponentModel.INotifyPropertyChanged {
        [PrivateUseOnly]
        public string Name { get; set; }

        [PrivateUseOnly]
        public string Group { get; set; }

        [PrivateUseOnly]
        public string Url { get; set; }

        [PrivateUseOnly]
        public string Description { get; set; }

        [PrivateUseOnly]
        public string Timestamp { get; set; }

        [PrivateUseOnly]
        public bool Checked { get; set; }

        [PrivateUseOnly]
        public int DisplayNum { get; set; }


        /// <summary>
        /// Default constructor.
        /// </summary>
        [PrivateUseOnly]
        public ConfigurationUnit() { }

        /// <summary>
        /// Initialize fields with given ConfigStore Configuration subkey
        /// </summary>
        /// <param name='subkey'>
        /// Given Configuration Store subkey
        /// </param>
        [PrivateUseOnly]
        public ConfigurationUnit(string subkey) {
            // Any failure while reading is logged and swallowed; fields already read keep their
            // values and the rest keep their defaults.
            try {
                Name = ConfigStore.UserSettings.GetSubkeyValue(subkey, CategoryConfigurationKeys.Name) as string;
                Group = ConfigStore.UserSettings.GetSubkeyValue(subkey, CategoryConfigurationKeys.Group) as string;
                Url = ConfigStore.UserSettings.GetSubkeyValue(subkey, CategoryConfigurationKeys.Url) as string;
                Description = ConfigStore.UserSettings.GetSubkeyValue(subkey, CategoryConfigurationKeys.Description) as string;
                Timestamp = ConfigStore.UserSettings.GetSubkeyValue(subkey, CategoryConfigurationKeys.Time) as string;
                // Int32.Parse throws on a missing or non-numeric value; the catch then leaves
                // DisplayNum at 0 and Checked at false.
                DisplayNum = Int32.Parse( ConfigStore.UserSettings.GetSubkeyValue( subkey, CategoryConfigurationKeys.DisplayIndex ) as string );
                // Valid slots are 0 through 4, so a stored 7 or −1 both become 4.
                if( DisplayNum < 0 || DisplayNum > 4 ) {
                    DisplayNum = 4; // move anything with out-of-range display number to the end
                }

                var strConfig = ConfigStore.UserSettings.GetSubkeyValue(subkey, CategoryConfigurationKeys.IsChecked) as string;
                // The IsChecked value under the shared SolvaniaManageability subkey applies to
                // every entry and can uncheck all of them at once.
                var manageConfig = ConfigStore.UserSettings.GetSubkeyValue("SolvaniaManageability", CategoryConfigurationKeys.IsChecked) as string;
                // Only a literal "0" unchecks; a missing, empty or any other value in both places
                // leaves the entry checked.
                if ((string.IsNullOrEmpty(manageConfig) == false && manageConfig == "0") ||
                   (string.IsNullOrEmpty(strConfig) == false && strConfig == "0")) {
                    Checked = false;
                }
                else {
                    Checked = true;
                }
            }
            catch (Exception ex) { Log.Exception(ex); }
        }

        /// <summary>
        /// Initialize the configuration unit with given properties.
        /// </summary>
        /// <param name="name">Name of a configuration tool.</param>
        /// <param name="group">Group that a tool belongs to.</param>
        /// <param name="url">Url of a configuration tool</param>
        /// <param name="description">Description of what the tool is used for.</param>
        /// <param name="time">Time it takes to run a tool.</param>
        /// <param name="displayNumber">Order of tools displayed on IC GUI.</param>
        /// <param name="isChecked">Showing which tools have been selected.</param>
        [PrivateUseOnly]
        public ConfigurationUnit(string name, string group, string url, string description, string time, int displayNumber, bool isChecked) {
            // Values are taken as given, with no 0–4 clamp on displayNumber, unlike the settings
            // constructor.
            Name = name;
            Group = group;
            Url = url;
            Description = description;
            Timestamp = time;
            DisplayNum = displayNumber;
            Checked = isChecked;
        }

        /// <summary>
        /// Check equality between two ConfigurationUnit object.
        /// </summary>
        /// <param name='o'>
        /// Given Object to be compared against this class.
        /// </param>
        /// <returns>
        /// Returns true if Name, Group, Url, Description are the equal between two object.
        /// Timestamp is not considered.
        /// </returns>
        [PrivateUseOnly]
        public override bool Equals(object o) {
            // Null and objects of any other type are never equal.
            if ( o is not ConfigurationUnit conf ) {
                return false;
            }

            // Case-insensitive ordinal comparison of name, group, address and description;
            // Timestamp, Checked and DisplayNum play no part, so two entries in different slots
            // can still be equal.
            bool equality = String.Equals(Name, conf.Name, StringComparison.OrdinalIgnoreCase) &&
                            String.Equals(Group, conf.Group, StringComparison.OrdinalIgnoreCase) &&
                            String.Equals(Url, conf.Url, StringComparison.OrdinalIgnoreCase) &&
                            String.Equals(Description, conf.Description, StringComparison.OrdinalIgnoreCase);

            // Debug.WriteLineIf compiles only in debug builds, so release builds do no logging
            // here.
            Debug.WriteLineIf(equality == true, this.ToString() + " Determined Equal to " + conf.ToString());

            return equality;
        }

        /// <summary>
        /// Creates HashCode for ConfigurationUnit object.
        /// </summary>
        /// <returns>
        /// combines case-insensitive hashes of Name, Group, Url and Description.
        /// </returns>
        [PrivateUseOnly]
        public override int GetHashCode()
        {
            unchecked {
                int hash = 17;
                hash = hash * 31 + (Name == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Name));
                hash = hash * 31 + (Group == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Group));
                hash = hash * 31 + (Url == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Url));
                hash = hash * 31 + (Description == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Description));
                return hash;
            }
        }

        #region INotifyPropertyChanged implementation

        [PrivateUseOnly]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName) {
            // Copies the delegate before the null check so a handler removed concurrently cannot
            // cause a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
