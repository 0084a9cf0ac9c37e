/*
 * Checks how a configuration unit collection reads its entries from a settings subkey, and how
 * units compare, hash and are removed. xUnit builds a new instance for each test. The constructor
 * swaps a settings store backed by a fresh temporary file into the global user settings, and
 * Dispose puts the old store back. In between, AddEntry writes each entry's values under the
 * channels subkey, and only then is a collection built from it.
 */
using System;
using System.IO;
using SVLang.InformationCenter.Aspects;
using Solvania.Internal.InfoCenter;
using Xunit;

namespace Solvania.Tests.Ribbon
{
    /// <summary>
    /// The info-center's configuration entries, read from the user settings store as the settings
    /// pages read them.
    /// </summary>
    public class ConfigurationUnitTests : IDisposable
    {
        /// <summary>
        /// AddEntry joins this path, a backslash and the entry key, so "News" is written under
        /// InfoCenter\Channels\News.
        /// </summary>
        private const string Channels = @"InfoCenter\Channels";
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so every test instance gets its own
        /// file name in the temp folder.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "Solvania.Tests.Ribbon." + Guid.NewGuid().ToString("N") + ".xml");
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the store that was
        /// in place before the swap.
        /// </summary>
        private readonly SettingsStore _oldStore = ConfigStore.UserSettings;

        public ConfigurationUnitTests()
        {
            ConfigStore.UserSettings = new SettingsStore(_file);
        }

        public void Dispose()
        {
            // The previous store is restored before the file is deleted, so the global store never
            // points at a missing file.
            ConfigStore.UserSettings = _oldStore;
            File.Delete(_file);
        }

        private static void AddEntry(string key, string name, string group, string slot, string isChecked)
        {
            string subkey = Channels + @"\" + key;
            ConfigStore.UserSettings.SetSubkeyValue(subkey, "Name", name);
            ConfigStore.UserSettings.SetSubkeyValue(subkey, "Group", group);
            ConfigStore.UserSettings.SetSubkeyValue(subkey, "Url", "https://" + key.ToLowerInvariant() + ".invalid/");
            ConfigStore.UserSettings.SetSubkeyValue(subkey, "DisplayIndex", slot);
            // Passing null writes no IsChecked value at all, which lets tests cover a missing
            // value apart from "0" or "1".
            if (isChecked != null)
            {
                ConfigStore.UserSettings.SetSubkeyValue(subkey, "IsChecked", isChecked);
            }
        }

        [Fact]
        public void EntriesOfAKeyAreGroupedByTheirDisplaySlot()
        {
            // The slots 0, 2 and 7 leave gaps, and the asserts below check how those gaps show up
            // as positions and empty group strings.
            AddEntry("News", "News", "Product", "0", null);
            AddEntry("Tips", "Tips", "Learning", "2", "1");
            AddEntry("Blog", "Blog", "Community", "7", "0");

            ConfigurationUnitCollection units = new ConfigurationUnitCollection(Channels);

            Assert.Equal(new[] { "News", "Tips", "Blog" }, new[] { units[0].Name, units[1].Name, units[2].Name });
            // The entry stored at slot 7 is expected to report DisplayNum 4.
            Assert.Equal(4, units[2].DisplayNum);
            Assert.Equal(5, units.GetGroupCount());
            // Positions 0 to 4 hold the three groups, with an empty string at each position that
            // has no entry.
            Assert.Equal(new object[] { "Product", "", "Learning", "", "Community" }, units.GetAllGroupString().ToArray());
            // Position 2 holds Tips alone, and it is the same instance the collection's index 1
            // returns.
            Assert.Same(units[1], Assert.Single(units.GetGroupAt(2)));
            // The string indexer finds a unit by its Url.
            Assert.Same(units[1], units["https://tips.invalid/"]);
        }

        [Fact]
        public void OnlyAZeroUnchecksAndTheManageabilityKeyUnchecksEveryEntry()
        {
            AddEntry("News", "News", "Product", "0", null);
            AddEntry("Tips", "Tips", "Product", "0", "0");

            ConfigurationUnitCollection units = new ConfigurationUnitCollection(Channels);
            // News has no IsChecked value and still reads as checked, while Tips with "0" does
            // not.
            Assert.True(units[0].Checked);
            Assert.False(units[1].Checked);

            // A "0" under the manageability key makes a freshly built collection report even News
            // unchecked.
            ConfigStore.UserSettings.SetSubkeyValue("SolvaniaManageability", "IsChecked", "0");
            Assert.False(new ConfigurationUnitCollection(Channels)[0].Checked);
        }

        [Fact]
        public void AnEntryWithoutADisplaySlotKeepsWhatWasReadBeforeIt()
        {
            // Only a Name is written here, with no DisplayIndex, Group, Url or IsChecked.
            ConfigStore.UserSettings.SetSubkeyValue(Channels + @"\Broken", "Name", "Broken");

            ConfigurationUnit unit = Assert.Single(new ConfigurationUnitCollection(Channels));

            Assert.Equal("Broken", unit.Name);
            Assert.Equal(0, unit.DisplayNum);
            Assert.False(unit.Checked);
        }

        [Fact]
        public void EqualEntriesDifferOnlyInCaseAndRemovingByNameAndGroupTakesTheFirstEqualOne()
        {
            ConfigurationUnitCollection units = new ConfigurationUnitCollection();
            units.Add(new ConfigurationUnit("News", "Product", "u", "d", "1", 0, true));
            units.Add(new ConfigurationUnit("NEWS", "product", "U", "D", "2", 3, false));

            // The two units differ in every field, yet compare equal because name and group match
            // when case is ignored.
            Assert.Equal(units[0], units[1]);
            // Remove by name and group takes out the first equal unit, which is "News" at index 0,
            // so "NEWS" is left.
            units.Remove("NEWS", "product");

            Assert.Equal("NEWS", Assert.Single(units).Name);
        }

        [Fact]
        public void EqualEntriesAndCollectionsOfThemHaveEqualHashCodes()
        {
            ConfigurationUnit news = new ConfigurationUnit("News", "Product", "u", "d", "1", 0, true);
            ConfigurationUnit copy = new ConfigurationUnit("NEWS", "product", "U", "D", "2", 3, false);

            // The set keeps one element because the two equal units also hash alike.
            Assert.Single(new System.Collections.Generic.HashSet<ConfigurationUnit> { news, copy });
            Assert.Equal(new ConfigurationUnitCollection { news }.GetHashCode(), new ConfigurationUnitCollection { copy }.GetHashCode());
        }

        [Fact]
        public void AGroupWhoseNameIsPartOfAnotherStillNamesItsSlot()
        {
            // Both entries share slot 1, and "Learning" is contained in "Learning Center".
            AddEntry("Forum", "Forum", "Learning Center", "1", null);
            AddEntry("Tips", "Tips", "Learning", "1", null);

            ConfigurationUnitCollection units = new ConfigurationUnitCollection(Channels);

            // The slot's group string lists both groups in reading order, joined by comma and
            // space, and neither is dropped as a substring of the other.
            Assert.Equal("Learning Center, Learning", units.GetGroupStringAt(1));
            Assert.Equal("Learning Center, Learning", units.GetGroupString(units));
        }
    }
}
