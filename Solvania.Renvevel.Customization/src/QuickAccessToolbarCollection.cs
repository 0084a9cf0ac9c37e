using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Solvania.Renvevel.Customization
{
    [XmlRoot("QuickAccessToolbarRoot")]
    public class QuickAccessToolbarCollection : MenuGroupItemsCollection
    {
        #region Construction
        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        internal QuickAccessToolbarCollection()
            : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the QuickAccessToolbarCollection element.
        /// </summary>
        /// <param name="owner">The parent MenuGroup element.</param>
        internal QuickAccessToolbarCollection(MenuGroup owner)
            : base(owner)
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Gets the quick access toolbar element with the specified index.
        /// </summary>
        /// <param name="index">zero-based index of the QuickAccessToolbar element to retrieve.</param>
        public QuickAccessToolbar this[int index]
        {
            get
            {
                return List[index] as QuickAccessToolbar;
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Adds a QuickAccessToolbar element to the QuickAccessToolbarCollection collection.
        /// The new QuickAccessToolbar item is appended to the end of the collection.
        /// </summary>
        /// <param name="item">The QuickAccessToolbar element added to the end of the QuickAccessToolbarCollection</param>
        public void Add(QuickAccessToolbar item)
        {
            if (!CustomizationSection.IsParsing && Contains(item))
                return;

            List.Add(item);
        }

        /// <summary>
        /// Add a newly created quick access toolbar.
        /// </summary>
        /// <param name="qatToolbar">The QAT toolbar added to the end of the QuickAccessToolbarCollection</param>
        /// <param name="obj">Insert the new element before this given element.</param>
        /// <returns></returns>
        public bool AddQATToolbar(QuickAccessToolbar qatToolbar, object obj)
        {
            //Append to the end.
            if (obj == null)
            {
                List.Add(qatToolbar);
                return true;
            }
            int index = List.IndexOf(obj);

            //If the object not found, just append to the end.
            if (index != -1)
            {
                List.Insert(index, qatToolbar);
            }
            else
            {
                List.Add(qatToolbar);
            }
            return true;
        }

        /// <summary>
        /// Clone a new QuickAccessToolbar and insert before given QAT.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="insertBefore"></param>
        /// <returns></returns>
        public QuickAccessToolbar Clone(QuickAccessToolbar source, QuickAccessToolbar insertBefore)
        {
            int index = (insertBefore != null) ? IndexOf(insertBefore) : -1;
            return new QuickAccessToolbar(source, Owner, index);
        }

        /// <summary>
        /// Determines whether a QuickAccessToolbar element is in the collection.
        /// </summary>
        /// <param name="value">The QuickAccessToolbar to search for.</param>
        public bool Contains(QuickAccessToolbar value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// Copies the elements of the collection to the given array starting at the given index.
        /// </summary>
        /// <param name="array">An array of QuickAccessToolbar objects that the contents of this collection will be copied into.</param>
        /// <param name="index">The index of the array where the contents of the collection will begin being copied to.</param>
        public void CopyTo(QuickAccessToolbar[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        /// <summary>
        /// Iterates the collection searching for the QuickAccessToolbar element which has an alias that matches the given QuickAccessToolbar alias.
        /// </summary>
        /// <param name="toolbarAlias">String to compare to the aliases of quick access toolbar elements in the collection.</param>
        public QuickAccessToolbar FindToolbarWithAlias(string toolbarAlias)
        {
            if (toolbarAlias != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    QuickAccessToolbar current = (QuickAccessToolbar)List[i];
                    if (current != null)
                    {
                        for (int j = 0; j < current.Aliases.Count; j++)
                        {
                            if (Util.IsEqualNoCase(current.Aliases[j], toolbarAlias))
                            {
                                return current;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches for the given QuickAccessToolbar element and returns the index of the first match.
        /// </summary>
        /// <param name="value">The toolbar to search for.</param>
        public int IndexOf(QuickAccessToolbar value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Inserts the given QuickAccessToolbar element into the collection at the specified index.
        /// </summary>
        /// <param name="index">The index where the given QuickAccessToolbar element will be inserted into the list.</param>
        /// <param name="value">The QuickAccessToolbar element that will be inserted into the list at the specified index.</param>
        public void Insert(int index, QuickAccessToolbar value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Determines whether a given string is the name of a QuickAccessToolbar element in the collection.
        /// </summary>
        /// <param name="toolbarName"></param>
        public bool IsNameFree(string toolbarName)
        {
            if (toolbarName != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    QuickAccessToolbar current = (QuickAccessToolbar)List[i];
                    if (current != null && current.Name != null && Util.IsEqualNoCase(current.Name, toolbarName))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the QuickAccessToolbar element at the specified position from the collection.
        /// </summary>
        /// <param name="index">Index of the element to remove.</param>
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        /// <summary>
        /// Removes the specified QuickAccessToolbar element from the collection. 
        /// </summary>
        /// <param name="qatToolbar">The QuickAccessToolbar element to remove. </param>
        public void Remove(QuickAccessToolbar qatToolbar)
        {
            if (List.Contains(qatToolbar))
                List.Remove(qatToolbar);
        }

        private void CopyFrom(object obj)
        {
            if (obj.GetType().ToString() == this.GetType().ToString())
            {
                foreach (QuickAccessToolbar current in (obj as QuickAccessToolbarCollection).List)
                {
                    this.Add(current);
                }
                return;
            }
        }

        internal override void PostProcessCollection(MenuGroup owner)
        {
            base.PostProcessCollection(owner);
            for (int i = 0; i < List.Count; i++)
            {
                QuickAccessToolbar current = (QuickAccessToolbar)List[i];
                if (current != null)
                {
                    current.PostProcess(owner);
                }
            }
        }
        #endregion

        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
        {
            return base.Clone(source, insertBefore, ref action);
        }
    }
}
