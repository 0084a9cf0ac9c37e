/*
 * Defines the typed collections that hold ribbon items, tab selectors, tab sources, panel sources,
 * panel references and string aliases. The generic base gives bounds-checked index access, lookup
 * by ElementID, and Add, Insert and Remove methods that do nothing on bad input, and it
 * post-processes each item with the owner. Each subclass supplies Clone, which copies a source
 * item, gives it the source's ElementID, and puts it before a chosen item or at the end. Several
 * subclasses need their Owner to be a RibbonRoot and add clones through the root's own collection.
 * AliasCollection keeps strings and matches them without regard to case.
 */
using System;
using System.Linq;
using Util = Solvania.Renvevel.Customization.Util;

namespace Solvania.Renvevel.Customization
{
    public abstract class RibbonItemsCollectionBase<T> : CustomizationCollection where T : RibbonItem
    {
        internal RibbonItemsCollectionBase(CustomizationElement owner)
            : base(owner)
        {
        }
        private bool IsValidIndex(int index)
        {
            return index >= 0 && index < List.Count;
        }

        /// <summary>
        /// An out-of-range read returns null, and an out-of-range write is ignored, so neither
        /// throws.
        /// </summary>
        public T this[int index]
        {
            get
            {
                if (!IsValidIndex(index))
                    return null;
                return (T)List[index];
            }
            set
            {
                if (!IsValidIndex(index))
                    return;
                List[index] = value;
            }
        }
        /// <summary>
        /// Matches ElementID exactly and case-sensitively, and returns null if nothing matches.
        /// </summary>
        public T this[string elementId]
        {
            get
            {
                return List.Cast<T>().FirstOrDefault(x => elementId.Equals(x.ElementID));
            }
        }

        /// <summary>
        /// Duplicates, compared with List.Contains, are skipped except while the section is
        /// parsing, when every item is appended.
        /// </summary>
        public virtual void Add(T item)
        {
            if ((!CustomizationSection.IsParsing) && Contains(item))
                return;
            List.Add(item);
        }
        public virtual bool Contains(T value)
        {
            return List.Contains(value);
        }

        public virtual bool Contains(string elementId)
        {
            return List.Cast<T>().FirstOrDefault(x => x.ElementID.Equals(elementId)) != null;
        }
        public virtual void CopyTo(T[] array, int index)
        {
            List.CopyTo(array, index);
        }
        public virtual int IndexOf(T value)
        {
            return List.IndexOf(value);
        }
        /// <summary>
        /// An index equal to Count is accepted and appends. Indexes outside that range and null
        /// values are ignored.
        /// </summary>
        public virtual void Insert(int index, T value)
        {
            if (index < 0 || index > List.Count)
                return;
            if (value == null)
                return;
            List.Insert(index, value);
        }
        public virtual void Remove(T item)
        {
            if (!List.Contains(item))
                return;
            List.Remove(item);
        }
        public virtual void Remove(int index)
        {
            if (index < 0 || index >= List.Count)
                return;
            List.RemoveAt(index);
        }
        /// <summary>
        /// Post-processes each item with the collection's owner, after the base step.
        /// </summary>
        internal override void PostProcessCollection(CustomizationElement owner)
        {
            base.PostProcessCollection(owner);
            foreach (T item in List.Cast<T>())
            {
                item.PostProcess(owner);
            }
        }
        protected override void OnInsertComplete(int idx, object o)
        {
            base.OnInsertComplete(idx, o);
        }
        public abstract T Clone(T source, T insertBefore);
    }

    public class RibbonItemCollection : RibbonItemsCollectionBase<RibbonItem>
    {
        internal RibbonItemCollection()
            : base(null)
        {
        }
        internal RibbonItemCollection(CustomizationElement owner)
            : base(owner)
        {
        }
        /// <summary>
        /// Besides the duplicate check, an item is added only if the owning RibbonItem accepts its
        /// type. An item the owner rejects is dropped without an error.
        /// </summary>
        public override void Add(RibbonItem item)
        {
            if ((!CustomizationSection.IsParsing) && Contains(item))
                return;
            RibbonItem ribbonItem = Owner as RibbonItem;
            if (ribbonItem == null || ribbonItem.IsAllowedChildType(item))
            {
                List.Add(item);
            }
        }
        /// <summary>
        /// Checks only the owner's allowed child type before inserting.
        /// </summary>
        public override void Insert(int index, RibbonItem value)
        {
            RibbonItem ribbonItem = Owner as RibbonItem;
            if (ribbonItem == null || ribbonItem.IsAllowedChildType(value))
            {
                List.Insert(index, value);
            }
        }

        /// <summary>
        /// True only for 0 to Count-1. Any other value, including -1 from a missing insertBefore,
        /// means append.
        /// </summary>
        private bool IsInsert(int index)
        {
            if (index > -1 && index < Count)
            {
                return true;
            }
            return false;
        }
        private void AddInsert(int index, RibbonItem ribbonItem)
        {
            if (IsInsert(index))
            {
                Insert(index, ribbonItem);
            }
            else
            {
                Add(ribbonItem);
            }
        }

        /// <summary>
        /// Example: if insertBefore is at index 2, the clone goes in at 2. If insertBefore is null
        /// or not in the list, the index is -1 and the clone is appended.
        /// </summary>
        public override RibbonItem Clone(RibbonItem source, RibbonItem insertBefore)
        {
            int index = insertBefore != null ? IndexOf(insertBefore) : -1;
            RibbonItem item = source.Clone();
            item.Parent = Owner;
            // If source.Clone gave the copy a different ID, ignoring case, the copy is given the
            // source's ID again.
            if (!String.Equals(item.ElementID, source.ElementID, StringComparison.InvariantCultureIgnoreCase))
            {
                item.ElementID = source.ElementID;
            }
            AddInsert(index, item);
            return item;
        }
    }
    public class RibbonTabSelectorCollection : RibbonItemsCollectionBase<RibbonTabSelector>
    {
        internal RibbonTabSelectorCollection()
            : base(null)
        {
        }
        internal RibbonTabSelectorCollection(CustomizationElement owner)
            : base(owner)
        {
        }
        /// <summary>
        /// Measures against the owning RibbonRoot's RibbonTabSelectors, so Owner must be a
        /// RibbonRoot.
        /// </summary>
        private bool IsInsert(int nIndex)
        {
            RibbonRoot ribbonRoot = Owner as RibbonRoot;
            if (nIndex > -1 && nIndex < ribbonRoot.RibbonTabSelectors.Count)
            {
                return true;
            }
            return false;
        }

        private void RibbonTabSelectorsAddInsert(ref RibbonTabSelector ribbonTabSelector, int nIndex)
        {
            RibbonRoot ribbonRoot = Owner as RibbonRoot;
            if (IsInsert(nIndex))
            {
                ribbonRoot.RibbonTabSelectors.Insert(nIndex, ribbonTabSelector);
            }
            else
            {
                ribbonRoot.RibbonTabSelectors.Add(ribbonTabSelector);
            }
        }

        /// <summary>
        /// Builds a new selector under the owning root, copies rule and tabs from the source, gives
        /// it the source's ElementID, and inserts it before insertBefore or appends it.
        /// </summary>
        public override RibbonTabSelector Clone(RibbonTabSelector source, RibbonTabSelector insertBefore)
        {
            int index = insertBefore != null ? IndexOf(insertBefore) : -1;
            RibbonTabSelector item = new RibbonTabSelector(Owner as RibbonRoot);
            item.CopyFrom(source);
            if (!String.Equals(item.ElementID, source.ElementID, StringComparison.OrdinalIgnoreCase))
            {
                item.ElementID = source.ElementID;
            }
            RibbonTabSelectorsAddInsert(ref item, index);
            return item;
        }
    }
    public class RibbonTabSourceCollection : RibbonItemsCollectionBase<RibbonTabSource>
    {
        internal RibbonTabSourceCollection()
            : base(null)
        {

        }
        internal RibbonTabSourceCollection(CustomizationElement owner)
            : base(owner)
        {

        }
        /// <summary>
        /// Uses the owning RibbonRoot's RibbonTabSources count, so Owner must be a RibbonRoot.
        /// </summary>
        private bool IsInsert(int nIndex)
        {
            RibbonRoot ribbonRoot = Owner as RibbonRoot;
            if (nIndex > -1 && nIndex < ribbonRoot.RibbonTabSources.Count)
            {
                return true;
            }
            return false;
        }

        private void RibbonTabSourcesAddInsert(ref RibbonTabSource ribbonTabSource, int nIndex)
        {
            RibbonRoot ribbonRoot = Owner as RibbonRoot;
            if (IsInsert(nIndex))
            {
                ribbonRoot.RibbonTabSources.Insert(nIndex, ribbonTabSource);
            }
            else
            {
                ribbonRoot.RibbonTabSources.Add(ribbonTabSource);
            }
        }

        /// <summary>
        /// Copies the source tab into a new tab under the owning root. Through
        /// RibbonTabSource.CopyFrom this may also bring missing panel sources into that root.
        /// </summary>
        public override RibbonTabSource Clone(RibbonTabSource source, RibbonTabSource insertBefore)
        {
            int index = insertBefore != null ? IndexOf(insertBefore) : -1;
            RibbonTabSource item = new RibbonTabSource(Owner as RibbonRoot);
            item.CopyFrom(source);
            if (!String.Equals(item.ElementID, source.ElementID, StringComparison.OrdinalIgnoreCase))
            {
                item.ElementID = source.ElementID;
            }
            RibbonTabSourcesAddInsert(ref item, index);
            return item;
        }
    }
    public class RibbonPanelSourceCollection : RibbonItemsCollectionBase<RibbonPanelSource>
    {
        internal RibbonPanelSourceCollection()
            : base(null)
        {

        }
        internal RibbonPanelSourceCollection(CustomizationElement owner)
            : base(owner)
        {

        }
        /// <summary>
        /// A null name finds nothing, so it counts as free.
        /// </summary>
        public bool IsTextFree(string ribbonPanelName)
        {
            return FindRibbonPanelWithText(ribbonPanelName) == null;
        }

        /// <summary>
        /// Returns the first panel whose Text equals the name, ignoring case, and skips panels with
        /// no Text.
        /// </summary>
        public RibbonPanelSource FindRibbonPanelWithText(string ribbonPanelName)
        {
            if (ribbonPanelName != null)
            {
                foreach (RibbonPanelSource rps in this.List)
                {
                    if (rps.Text != null && String.Equals(rps.Text, ribbonPanelName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return rps;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The clone keeps the source panel's ElementID and is placed through the root's
        /// RibbonPanelSources, so Owner must be a RibbonRoot.
        /// </summary>
        public override RibbonPanelSource Clone(RibbonPanelSource sourcePanel, RibbonPanelSource insertBefore)
        {
            int index = insertBefore != null ? IndexOf(insertBefore) : -1;
            RibbonRoot ribbonRoot = Owner as RibbonRoot;
            RibbonPanelSource item = new RibbonPanelSource(ribbonRoot);
            item.CopyFrom(sourcePanel);
            if (!String.Equals(item.ElementID, sourcePanel.ElementID, StringComparison.InvariantCultureIgnoreCase))
            {
                item.ElementID = sourcePanel.ElementID;
            }
            if (IsValidIndex(index))
            {
                ribbonRoot.RibbonPanelSources.Insert(index, item);
            }
            else
            {
                ribbonRoot.RibbonPanelSources.Add(item);
            }
            return item;
        }
        /// <summary>
        /// False when the owner is not a RibbonRoot, so the clone is then appended.
        /// </summary>
        private bool IsValidIndex(int index)
        {
            RibbonRoot ribbonRoot = (this.Owner as RibbonRoot);
            return ribbonRoot != null && (index >= 0 && index < ribbonRoot.RibbonPanelSources.Count);
        }
    }

    public class AliasCollection : CustomizationCollection
    {
        internal AliasCollection()
            : base(null)
        {
        }
        internal AliasCollection(CustomizationElement owner)
            : base(owner)
        {
        }
        /// <summary>
        /// Copies the given aliases without a duplicate check, unlike Add.
        /// </summary>
        internal AliasCollection(CustomizationElement owner, System.Collections.Specialized.StringCollection aliases)
            : base(owner)
        {
            if (aliases != null && aliases.Count > 0)
            {
                foreach (string s in aliases)
                {
                    List.Add(s);
                }
            }
        }
        internal AliasCollection(CustomizationElement owner, AliasCollection aliases)
            : base(owner)
        {
            if (aliases != null && aliases.Count > 0)
            {
                foreach (string s in aliases)
                {
                    List.Add(s);
                }

            }
        }

        public string this[int index]
        {
            get
            {
                return List[index] as string;
            }
            set
            {
                List[index] = value;
            }
        }
        /// <summary>
        /// Outside parsing, an alias that is already present, ignoring case, is skipped. OnInsert
        /// is called directly before the list add.
        /// </summary>
        public void Add(string alias)
        {
            if ((CustomizationSection.IsParsing) || !Contains(alias))
            {
                OnInsert(List.Count, alias);
                List.Add(alias);
            }
        }

        /// <summary>
        /// A null alias or one already present is ignored. If insertBefore is not found, the alias
        /// is appended.
        /// </summary>
        public void Add(string alias, string insertBefore)
        {
            if (alias == null || IndexOf(alias) >= 0)
                return;

            int index = IndexOf(insertBefore);
            if (index == -1)
                List.Add(alias);
            else
                List.Insert(index, alias);
        }
        public bool Contains(string alias)
        {
            return IndexOf(alias) > -1;
        }

        public void CopyTo(string[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Matching ignores case through Util.IsEqualNoCase. A null or empty alias always gives -1,
        /// so Contains is false for it.
        /// </summary>
        public override int IndexOf(string alias)
        {
            if (!String.IsNullOrEmpty(alias))
            {
                int i = 0;
                foreach (string aliasInList in List)
                {
                    if (Util.IsEqualNoCase(aliasInList, alias))
                        return i;
                    ++i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Skips an alias that is already present, ignoring case. Otherwise it inserts at the given
        /// index without checking bounds.
        /// </summary>
        public void Insert(int index, string alias)
        {
            if (IndexOf(alias) == -1)
                List.Insert(index, alias);
        }
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        /// <summary>
        /// An unknown alias leaves the list unchanged.
        /// </summary>
        public void Remove(string alias)
        {
            int index = IndexOf(alias);
            if (index >= 0 && List.Count > 0)
                List.RemoveAt(index);
        }
        /// <summary>
        /// Writes newAlias at the old alias's position, so order is kept. If oldAlias is not found,
        /// nothing changes.
        /// </summary>
        public void Replace(string newAlias, string oldAlias)
        {
            int index = IndexOf(oldAlias);
            if (index < 0)
                return;
            List[index] = newAlias;
        }
        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }
    }
    public class RibbonPanelSourceReferenceCollection : RibbonItemsCollectionBase<RibbonPanelSourceReference>
    {
        internal RibbonPanelSourceReferenceCollection()
            : base(null)
        {

        }
        internal RibbonPanelSourceReferenceCollection(RibbonTabSource owner)
            : base(owner)
        {

        }
        private bool IsInsert(int nindex)
        {
            if (nindex > -1 && nindex < Count)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses this collection's own Add and Insert. An index from 0 to Count-1 inserts the clone
        /// before insertBefore, and anything else appends it.
        /// </summary>
        public override RibbonPanelSourceReference Clone(RibbonPanelSourceReference source, RibbonPanelSourceReference insertBefore)
        {
            int index = insertBefore != null ? IndexOf(insertBefore) : -1;
            RibbonPanelSourceReference item = new RibbonPanelSourceReference(Owner as RibbonTabSource);
            item.CopyFrom(source);
            if (!String.Equals(item.ElementID, source.ElementID, StringComparison.OrdinalIgnoreCase))
                item.ElementID = source.ElementID;
            if (!IsInsert(index))
            {
                Add(item);
            }
            else
            {
                Insert(index, item);
            }
            return item;
        }
    }
}
