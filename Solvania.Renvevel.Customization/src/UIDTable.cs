/*
 * Tracks identifiers for customization elements and translatable strings in hash tables and issues
 * new unique ones. IssueUID keeps a proposed ID when it is free or already held by the same
 * element, and otherwise generates one. PostProcessElement and PostProcessXlateString register IDs
 * read from a file without generating any. A generated ID is stored in its table before
 * OnNewUIDCreated is raised.
 */
using System;
using System.Collections;
using System.ComponentModel.Design.Serialization;
using System.Security;

namespace Solvania.Renvevel.Customization
{
    internal class UIDTable
    {
        Hashtable _stringhashIds = new Hashtable(2000);
        Hashtable _uidHashTable = new Hashtable(5000);
        /// <summary>
        /// Ribbon items are keyed by the hash code of their ID string. String hash codes in modern
        /// .NET vary between processes, so these keys hold only within one run.
        /// </summary>
        Hashtable _ribbonItemTable = new Hashtable(5000);
        
        #region events

        internal delegate void UIDTableEventHandler(object item, string elementID);
        internal event UIDTableEventHandler OnNewUIDCreated;
        #endregion

        public UIDTable()
        {
        }
        #region Properties
        public Hashtable table => _ribbonItemTable;

        public CustomizationElement this[string uid]
        {
            get => _uidHashTable[uid] as CustomizationElement;
            set => _uidHashTable[uid] = value;
        }

        #endregion

        #region Methods
        public bool Contains(string uid)
        {
            return _uidHashTable.Contains(uid);
        }

        public void Remove(string uid)
        {
            if (uid == null) return;
            _uidHashTable.Remove(uid);

        }
        #region issue UIDs
        //Returns the ProposedID - or a random ID

        /// <summary>
        /// Used when parsing the name of a Toolbar definition in CUIx
        /// </summary>
        /// <param name="proposedUID"></param>
        /// <param name="prefix"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public string IssueUID(string proposedUID, string prefix, CustomizationElement item)
        {
            // A null or empty proposal gets a generated ID. Otherwise the proposal is kept when it
            // is already mapped to this item, or when it is free, in which case it is registered
            // first. When another element holds it, a new ID is generated and the proposal is not
            // registered for this item.
            if (String.IsNullOrEmpty(proposedUID))
            {
                return CreateUID(_uidHashTable, prefix, item);
            }
            string issuedUID = null;
            var existing = _uidHashTable[proposedUID] as CustomizationElement;
            if (existing == item)
            {
                issuedUID = proposedUID;
            }
            else if (existing == null)
            {
                _uidHashTable.Add(proposedUID, item);
                issuedUID = proposedUID;
            }
            else
            {
                issuedUID = CreateUID(_uidHashTable, prefix, item);
            }
            return issuedUID;
        }
        /// <summary>
        /// A static switch and counter shared by every table. Setting the switch to either value
        /// restarts the counter at 0xFFFFF.
        /// </summary>
        static bool _generateNonRandomIDs = false;
        static int _fakeUID = 0xFFFFF;
        public static bool GenerateNonRandomIDs
        {
            get => _generateNonRandomIDs;

            set
            {
                _fakeUID = 0xFFFFF;
                _generateNonRandomIDs = value;
            }
        }

        string CreateUID(Hashtable idTable, string prefix, object item)
        {
            string uid;
            // An ID is the prefix, an underscore, the current major and minor versions run
            // together, another underscore and five upper-case hex characters. For example, prefix
            // TB with major 24 and minor 1 gives TB_241_ followed by the first five characters of
            // a new GUID, or by FFFFF, FFFFE and so on in non-random mode. The loop repeats until
            // the ID is not yet in the table.
            do
            {
                string str;
                if (!_generateNonRandomIDs)
                {
                    str = System.Guid.NewGuid().ToString().Substring(0, 5).ToUpper();
                }
                else
                {
                    str = (_fakeUID--).ToString("X5");
                }
                uid = $"{prefix}_{CustomizationSection.CurrMajorVer}{CustomizationSection.CurrMinorVer}_{str}";

            } while (idTable.ContainsKey(uid));
            idTable.Add(uid, item);

            OnNewUIDCreated?.Invoke(item, uid);
            return uid;
        }

        void DoProcessByID(Hashtable tableId, string strID, string strPrefix, object item, bool blnAllowDuplicates)
        {
            // Null IDs and IDs already present are left alone, so the first owner registered keeps
            // the ID.
            if (strID == null ||
                tableId[strID] == item ||
                tableId.ContainsKey(strID))
            {
                return;
            }
            tableId.Add(strID, item);

            if (item is RibbonItem)
            {
                _ribbonItemTable.Add(strID.GetHashCode(), item);
            }
            return;
        }

        public void PostProcessElement(CustomizationElement item)
        {
            DoProcessByID(_uidHashTable, item.ElementID, item.GetUIDPrefix(), item, false);
        }

        public void PostProcessXlateString(XlateString str)
        {
            if (str != null)
            {
                DoProcessByID(_stringhashIds, str.UID, "XLS", str, true);
            }
        }

        public string IssueStringID(object xlateString)
        {
            // Generates a new XLS-prefixed ID and records it against the given object.
            return CreateUID(_stringhashIds, "XLS", xlateString);
        }

        //Returns the KeySet
        public System.Collections.ICollection GetUIDs()
        {
            // Returns the table's live key collection, not a copy.
            return _uidHashTable.Keys;
        }
        #endregion issue UIDs

        #endregion Methods

    }
}
