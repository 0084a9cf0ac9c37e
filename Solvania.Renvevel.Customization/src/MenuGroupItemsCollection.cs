/*
 * Base list for the items a MenuGroup owns. It keeps that group through a WeakReference and passes
 * each inserted item, and each item present at a clear, to SetElementIsModified. Derived
 * collections call PostProcessCollection first, so the owner is set before their items are
 * post-processed.
 */
using System;
using System.Collections;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for MenuGroupItemsCollection.
    /// </summary>
    public partial class MenuGroupItemsCollection : CollectionBase
    {
        #region Private Data Members
        /// <summary>
        /// MenuGroup owner of his collection
        /// </summary>
        private WeakReference _owner;
        #endregion Private Data Members
        #region Constructors
        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="owner">MenuGroup owner this collection</param>
        internal MenuGroupItemsCollection(MenuGroup owner)
        {
            this.Owner = owner;
        }
        #endregion // Constructors
        #region Properties
        public CustomizationElement this[int index]
        {
            // A direct cast, so an item of another type throws InvalidCastException instead of
            // giving null; this indexer has no setter.
            get { return (CustomizationElement)List[index]; }
        }
        #endregion // Properties
        #region Methods
        /// <summary>
        /// Find the index of an element.
        /// </summary>
        /// <param name="elementId">element id</param>
        /// <returns>index of the element or -1 when not found.</returns>
        public virtual int IndexOf(string elementId)
        {
            int nPos = -1;
            // An empty id or no match returns -1. Otherwise the result is the position of the
            // first item whose ElementID matches ignoring case, e.g. a match on the third item
            // gives 2.
            if(List != null  && !Util.IsEmpty(elementId))
            {
                foreach (CustomizationElement ele in List)
                {
                    nPos++;
                    if (Util.IsEqualNoCase(ele.ElementID,elementId))
                        return nPos;
                }
            }
            return -1;
        }
        #endregion // Methods
        internal virtual void PostProcessCollection(MenuGroup owner)
        {
            this.Owner = owner;
        }
        protected override void OnClear()
        {
            base.OnClear();
            // CollectionBase calls OnClear before emptying the list, so every item being cleared
            // is still here to be passed on.
            foreach (object o in List)
                SetElementIsModified(o);
        }

        protected override void OnRemoveComplete(int idx, object o)
        {
            base.OnRemoveComplete(idx, o);
        }

        protected override void OnInsertComplete(int idx, Object o)
        {
            base.OnInsertComplete(idx, o);
            // Runs after the item is in the list; removals and replacements pass nothing on here.
            SetElementIsModified(o);
        }
        protected override void OnSetComplete(int idx, Object o, Object o2)
        {
            base.OnSetComplete(idx, o, o2);
        }
        #region Properties
        /// <summary>
        /// The owner if this collection
        /// </summary>
        public MenuGroup Owner
        {
            get
            {
                if (_owner != null)
                    return _owner.Target as MenuGroup;
                else
                    return null;
            }
            set
            {
                // The WeakReference is reused once created; null is accepted and clears the owner.
                if (_owner == null)
                    _owner = new WeakReference(value);
                else
                    _owner.Target = value;
            }
        }
        #endregion // Properties
    }
}
