/*
 * Keeps a menu group's button groups and finds them by alias or by number. A group's number is the
 * integer that follows the prefix's enum name, BUTTONS or AUX, in any of its aliases. NextAlias
 * builds new aliases in a form that this lookup reads back. Prefix starts as AUX and changes only
 * through _internalPrefix. PostProcessCollection hands the owning MenuGroup down to every group
 * after reading.
 */
using System;

using System.Collections;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for ButtonGroupCollection.
    /// </summary>
    public class ButtonGroupCollection : MenuGroupItemsCollection
    {
        #region Constructors
        /// <summary>
        /// Internal constructor. Used for XMlSerialization
        /// </summary>
        internal ButtonGroupCollection()
            : base(null)
        {
            return;
        }

        /// <summary>
        /// Internal constructor. Set owner
        /// </summary>
        /// <param name="owner">ButtonGroupCollection owner</param>
        /// <param name="pref">BUTTONPREFIX</param>
        internal ButtonGroupCollection(MenuGroup owner, BUTTONPREFIX pref)
            : base(owner)
        {
            return;
        }
        #endregion // Constructors

        #region Properties
        public ButtonGroup this[int index]
        {
            get { return List[index] as ButtonGroup; }
            set { List[index] = value; }
        }
        #endregion // Properties

        #region Methods
        public void Add(ButtonGroup item)
        {
            // Runs the insert hook with the index the item will occupy, then appends it.
            OnInsert(List.Count, item);
            List.Add(item);
        }
        public bool Contains(ButtonGroup value)
        {
            return List.Contains(value);
        }
        public void CopyTo(ButtonGroup[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// GetCustomGroups returns an arraylist of ButtonGroups that have been
        /// defined in the customization.
        /// </summary>
        /// <returns></returns>
        public ArrayList GetCustomGroups()
        {
            ArrayList customGroups = new ArrayList(List);
            // Numbers 1 to 4 count as the standard groups. With groups numbered 1, 2 and 7, only
            // group 7 is returned, along with any group whose aliases carry no number.
            for (int i = 1; i < 5; i++)
            {
                ButtonGroup grp = GetGroupByNumber(i);
                if (grp != null)
                    customGroups.Remove(grp);
            }
            return customGroups;
        }

        public ButtonGroup GetGroupByAlias(string searchAlias)
        {
            string cmpAlias;
            // Both sides are upper-cased, so aliases match regardless of case, and a null
            // searchAlias throws here. The first group in list order with a match wins.
            cmpAlias = searchAlias.ToUpper();
            foreach (ButtonGroup group in List)
            {
                //compare aliases case-insensitively
                foreach (string alias in group.Aliases)
                {
                    if (alias.ToUpper().CompareTo(cmpAlias) == 0)
                        return group;
                }

            }
            return null;
        }
        public ButtonGroup GetGroupByNumber(int groupNumber)
        {
            string nPrefix;

            BUTTONPREFIX prefix = Prefix;
            // The enum name is searched for, not PrefixStr, so with prefix AUX both ALTERNATE AUX2
            // and AUX2 yield 2.
            nPrefix = prefix.ToString();
            foreach (ButtonGroup group in List)
            {
                foreach (string alias in group.Aliases)
                {
                    if (alias.IndexOf(nPrefix) >= 0)
                    {
                        // An alias whose text after the prefix is not an integer, such as AUXLEFT,
                        // is skipped and the search goes on.
                        try
                        {
                            if (int.Parse(alias.Substring(alias.IndexOf(nPrefix) + nPrefix.Length)) == groupNumber)
                                return group;
                        }
                        catch
                        {
                        }
                    }

                }
            }
            return null;

        }
        public int IndexOf(ButtonGroup value)
        {
            return List.IndexOf(value);
        }
        public void Insert(int index, ButtonGroup value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// NextAlias returns the next alias value e.g. BUTTONS3
        /// </summary>
        /// <returns></returns>
        public string NextAlias()
        {
            int nNumber = 1;
            // Finds the lowest unused number from 1 upward. With groups 1, 2 and 4 it gives 3.
            // With 1, 2 and 3 the loop ends at Count + 1 and gives 4. An empty list gives 1.
            for (; nNumber < (List.Count + 1); nNumber++)
            {
                if (GetGroupByNumber(nNumber) == null)
                {
                    break;
                }
            }
            // The result is joined with PrefixStr, e.g. ALTERNATE AUX3, which GetGroupByNumber
            // reads back as 3. For a prefix with no label, PrefixStr is null and only the number
            // is returned.
            return (PrefixStr + nNumber.ToString());
        }
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        public void Remove(ButtonGroup element)
        {
            // Guarded because CollectionBase's Remove throws for an item not in the list.
            if (List.Contains(element))
                List.Remove(element);
        }
        #endregion // Methods

        #region MenuGroupItemsCollection Members
        internal override void PostProcessCollection(MenuGroup owner)
        {
            base.PostProcessCollection(owner);
            // Each group takes the owner as its MenuGroup parent, creates an empty ButtonItems
            // list if reading left none, and then post-processes its items.
            foreach (ButtonGroup grp in List)
                grp.PostProcess(owner);

        }
        #endregion // MenuGroupItemsCollection Members
        #region ICustomizationContainer Members

        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
        {
            return base.Clone(source, insertBefore, ref action);
        }

        #endregion
        #region Properties
        internal BUTTONPREFIX Prefix
        {
            get { return _prefix; }
        }
        #endregion

        /// <summary>
        /// Writes the same field that Prefix and PrefixStr read.
        /// </summary>
        internal BUTTONPREFIX _internalPrefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }
        internal string PrefixStr
        {
            get
            {
                switch (_prefix)
                {
                    case BUTTONPREFIX.BUTTONS:
                        return "ALTERNATE BUTTONS";
                    case BUTTONPREFIX.AUX:
                        return "ALTERNATE AUX";
                    default:
                        return null;
                }
            }
        }

        private BUTTONPREFIX _prefix = BUTTONPREFIX.AUX;
    }
}
