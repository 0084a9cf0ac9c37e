/*
 * Keeps a button group's ButtonItem entries in a typed list over CustomizationCollection. The base
 * holds the owning group weakly and, outside parsing, marks it modified on inserts, removals and
 * clears. ButtonItem constructors put themselves into this list through Insert or Add.
 */
using System;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Collection of the button items of a button group.
    /// </summary>
    public class ButtonItemCollection : CustomizationCollection
    {
        #region Constructors
        /// <summary>
        /// Internal constructor. Used for XMlSerialization
        /// </summary>
        internal ButtonItemCollection()
            : base(null)
        {
        }

        /// <summary>
        /// Internal constructor. Set owner
        /// </summary>
        /// <param name="parent">Button group owning this collection</param>
        internal ButtonItemCollection(CustomizationElement parent)
            : base(parent)
        {
        }
        #endregion // Constructors

        #region Properties
        public new ButtonItem this[int index]
        {
            // Returns null for an item that is not a ButtonItem.
            get { return List[index] as ButtonItem; }
            set { List[index] = value; }
        }

        /// <summary>
        /// The button group owning this collection
        /// </summary>
        protected new ButtonGroup Owner
        {
            // Null when the owner was never set, has been collected, or is not a ButtonGroup.
            get { return base.Owner as ButtonGroup; }
        }
        #endregion // Properties

        #region Methods
        public void Add(ButtonItem item)
        {
            // Calls the base hook that, outside parsing, marks the owner modified before the item
            // is appended; Insert does not call this hook.
            OnInsert(List.Count, item);
            List.Add(item);
        }
        public void Insert(int index, ButtonItem value)
        {
            List.Insert(index, value);
        }
        public bool Contains(ButtonItem value)
        {
            return List.Contains(value);
        }
        public void CopyTo(ButtonItem[] array, int index)
        {
            List.CopyTo(array, index);
        }
        public int IndexOf(ButtonItem value)
        {
            return List.IndexOf(value);
        }
        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        public void Remove(ButtonItem element)
        {
            // Guarded because CollectionBase's Remove throws for an item not in the list.
            if (List.Contains(element))
                List.Remove(element);
        }
        #endregion // Methods
    }
}
