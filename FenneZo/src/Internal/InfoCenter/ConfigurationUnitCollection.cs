/*
 * An observable list of configuration entries, usually loaded from every child of one settings
 * subkey, that groups entries by their display slot. GetGroupCount gives one more than the largest
 * slot. GetGroupStringAt, GetAllGroupString and GetGroupAt then list, label and pull out the
 * entries of each slot. Name and address lookups return the first exact match, and collection
 * equality compares entries pairwise in order.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Solvania.Windows;
using SVLang.InformationCenter.Aspects;

namespace Solvania.Internal.InfoCenter
{
    [PrivateUseOnly]
    public class ConfigurationUnitCollection : ObservableCollection<ConfigurationUnit>
    {
        /// <summary>
        /// Constructor for the configuration data collection.
        /// </summary>
        [PrivateUseOnly]
        public ConfigurationUnitCollection() {
        }

        /// <summary>
        /// Create the configuration unit collection by the given configuration subkey.
        /// </summary>
        /// <param name="subkey">The key user recorded in the Settings.xml</param>
        [PrivateUseOnly]
        public ConfigurationUnitCollection( string subkey ) {
            // A failure part-way through is logged and the entries added so far are kept.
            try {
                // A null subkey or missing user settings gives an empty collection.
                if( subkey != null && ConfigStore.UserSettings != null ) {
                    object[] SubkeyListObjects = ConfigStore.UserSettings.GetSubkeys( subkey );
                    for( int i = 0; i < SubkeyListObjects.Length; i++ ) {
                        string subsubkey = SubkeyListObjects[ i ].ToString( );
                        // Child paths join parent and child with a backslash, so subkey "Search"
                        // with child "Web" loads from "Search\Web".
                        Add( new ConfigurationUnit( subkey + @"\" + subsubkey ) );
                    }
                }
            }
            catch( Exception ex ) { Log.Exception( ex ); }
        }

        /// <summary>
        /// Add an ConfigurationUnit collection to the end of current object.
        /// </summary>
        /// <param name="coll">Given ConfigurationUnit collection to be added to this.</param>
        [PrivateUseOnly]
        public void Add( ConfigurationUnitCollection coll ) {
            // Adds one at a time, so observers get one CollectionChanged notice per entry rather
            // than a single batch.
            foreach( ConfigurationUnit conf in coll ) {
                Add( conf );
            }
        }

        /// <summary>
        /// Gets index of the menu item based on a string of name.
        /// </summary>
        /// <param name='strName'>
        /// Given string of menu item name.
        /// </param>
        /// <returns>
        /// Index of the menu item.
        /// </returns>
        [PrivateUseOnly]
        public int IndexOf( string strName ) {
            int index = 0;
            foreach( ConfigurationUnit conf in this ) {
                // Exact, case-sensitive name match; the first match wins and no match gives −1.
                if( strName == conf.Name ) {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// Removes the item with the specified name.
        /// </summary>
        /// <param name='strName'>
        /// Specified name of the item.
        /// </param>
        [PrivateUseOnly]
        public void Remove( string strName ) {
            // Only the first entry with that name is removed; later duplicates stay.
            int index = IndexOf( strName );
            if( index >= 0 ) {
                RemoveAt( index );
            }
        }

        /// <summary>
        /// Removes the item with the specified name and group.
        /// </summary>
        /// <param name='strName'>
        /// Specified name of the item.
        /// </param>
        /// <param name='strGroup'>
        /// Specified group of the item.
        /// </param>
        [PrivateUseOnly]
        public void Remove( string strName, string strGroup ) {
            int index = -1;
            foreach( ConfigurationUnit conf in this ) {
                if( strName == conf.Name && strGroup == conf.Group ) {
                    // This overload of IndexOf compares with the overridden Equals, so it returns
                    // the first entry equal to conf in name, group, address and description, which
                    // may sit before conf itself.
                    index = IndexOf( conf );
                    break;
                }
            }

            if( index >= 0 ) {
                RemoveAt( index );
            }
        }

        /// <summary>
        /// Gets the configuration by the given name and Url.
        /// </summary>
        [PrivateUseOnly]
        public ConfigurationUnit this[ string strName, string strUrl ]
        {
            get {
                // Exact, case-sensitive match on both values; the first match is returned and no
                // match gives null.
                foreach( ConfigurationUnit configUnit in this ) {
                    if( configUnit.Name == strName && configUnit.Url == strUrl ) {
                        return configUnit;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the configuration by the given Url.
        /// </summary>
        [PrivateUseOnly]
        public ConfigurationUnit this[ string strUrl ]
        {
            get {
                // With several entries sharing an address, only the first is returned.
                foreach( ConfigurationUnit configUnit in this ) {
                    if( configUnit.Url == strUrl ) {
                        return configUnit;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Check equality between two ConfigurationUnitCollection object.
        /// </summary>
        /// <param name='obj'>
        /// Given Object to be compared against this class.
        /// </param>
        /// <returns>
        /// Returns true if Name, Group, Url, Description are the equal between two object.
        /// Timestamp is not considered.
        /// </returns>
        [PrivateUseOnly]
        public override bool Equals(object obj) {
            if( obj is ConfigurationUnitCollection fromObj ) {
                // Order-sensitive: the same entries in a different order are not equal.
                if( Count != fromObj.Count ) {
                    return false;
                }
                else {
                    for( int index = 0; index < Count; ++index ) {
                        if( !fromObj[ index ].Equals( this[ index ] ) ) {
                            return false;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates HashCode for ConfigurationUnitCollection object.
        /// </summary>
        /// <returns>
        /// Returns an int value that is the sum of the hash codes of the ConfigurationUnit in this collection.
        /// </returns>
        [PrivateUseOnly]
        public override int GetHashCode() {
            int sum = 0;
            foreach( ConfigurationUnit configUnit in this ) {
                // The sum does not depend on order, so collections that Equals treats as different
                // can share a hash.
                sum = sum + configUnit.GetHashCode();
            }

            return sum;
        }

        /// <summary>
        /// Gets the Number of groups contained. (Most likely 5)
        /// </summary>
        [PrivateUseOnly]
        public int GetGroupCount() {
            // Starting at 0 means negative slots never count and an empty collection still reports
            // 1 group.
            int count = 0;
            foreach( ConfigurationUnit configUnit in this ) {
                count = configUnit.DisplayNum > count ? configUnit.DisplayNum : count;
            }

            // One more than the largest slot: entries in slots 0, 2 and 4 give 5, with slots 1 and
            // 3 empty.
            return count + 1;
        }

        /// <summary>
        /// Gets the specific group at the index.
        /// </summary>
        /// <param name='idx'>
        /// A 0 based index for a group. (Most likely from 0-4)
        /// </param>
        [PrivateUseOnly]
        public string GetGroupStringAt(int idx) {
            string str = "";
            foreach( ConfigurationUnit configUnit in this ) {
                if( configUnit.DisplayNum == idx ) {
                    // Uses the first group name for the slot, then appends others with ", ".
                    if( str == string.Empty ) {
                        str = configUnit.Group;
                    }
                    else if( configUnit.Group != string.Empty && !Array.Exists( str.Split( new[] { ", " }, StringSplitOptions.None ), g => g == configUnit.Group ) ) {
                        str = str + ", " + configUnit.Group;
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Check if any of the grouping has a checked value
        /// </summary>
        /// <param name='group'>
        /// current collection of Configuration Var
        /// </param>
        [PrivateUseOnly]
        public bool HasGroupCheckedUnit(ConfigurationUnitCollection group) {
            // Looks only at the passed collection, not at this one; null or a collection with no
            // checked entry gives false.
            if( null != group ) {
                foreach( ConfigurationUnit configUnit in group ) {
                    if( configUnit.Checked == true ) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the spelled group string based on a ConfigurationUnitCollection
        /// </summary>
        /// <param name='group'>
        /// Current collection of Configuration Var
        /// </param>
        [PrivateUseOnly]
        public string GetGroupString(ConfigurationUnitCollection group) {
            string str = "";
            if( null != group ) {
                foreach( ConfigurationUnit configUnit in group ) {
                    // Same joining rule as GetGroupStringAt, but over the passed collection and
                    // with no filter by slot.
                    if( str == "" ) {
                        str = configUnit.Group;
                    }
                    else if( configUnit.Group != "" && !Array.Exists( str.Split( new[] { ", " }, StringSplitOptions.None ), g => g == configUnit.Group ) ) {
                        str = str + ", " + configUnit.Group;
                    }
                }
            }

            return str;
        }

        /// <summary>
        /// Gets all spelled group string into a string of array
        /// </summary>
        [PrivateUseOnly]
        public ArrayList GetAllGroupString() {
            int groupCount = GetGroupCount();
            var arrayList = new ArrayList();
            // One string per slot from 0 to the largest, so a slot with no entries gives an empty
            // string and positions always match slot numbers.
            for( int count = 0; count < groupCount; ++count ) {
                arrayList.Add( GetGroupStringAt( count ) );
            }

            return arrayList;
        }

        /// <summary>
        /// Gets a group of ConfigurationUnitCollection at the Xth group
        /// </summary>
        /// <param name='idx'>
        /// index of the group.
        /// </param>
        [PrivateUseOnly]
        public ConfigurationUnitCollection GetGroupAt(int idx) {
            // The new collection holds the same entry objects, not copies, so changing an entry in
            // it also changes this collection's entry.
            var newConfigCollection = new ConfigurationUnitCollection();
            // Both branches keep entries whose DisplayNum equals idx, in their original order; an
            // index with no entries gives an empty collection.
            if( idx == 0 ) {
                foreach( ConfigurationUnit configUnit in this ) {
                    if( configUnit.DisplayNum == 0 ) {
                        newConfigCollection.Add( configUnit );
                    }
                }
            }
            else {
                foreach( ConfigurationUnit configUnit in this ) {
                    if( configUnit.DisplayNum == idx ) {
                        newConfigCollection.Add( configUnit );
                    }
                }
            }

            return newConfigCollection;
        }
    }
}
