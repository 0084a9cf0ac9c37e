/*
 * Keeps a menu group's MenuAccelerator items in a typed list built on MenuGroupItemsCollection,
 * and is written out as the XML root element AcceleratorRoot. Items that are added, inserted or
 * set go through CollectionBase's List, so the base collection's insert-complete hook passes each
 * new item to SetElementIsModified. After reading, PostProcessCollection first stores the owning
 * MenuGroup and then passes it to every accelerator. The lifecycle overrides and Clone only defer
 * to the base.
 */
using System;

using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for AcceleratorCollection.
    /// </summary>
    ///
    [XmlRoot("AcceleratorRoot")]
    public class AcceleratorCollection : MenuGroupItemsCollection
    {
        #region Constructors
        /// <summary>
        /// Internal constructor. Used for XMlSerialization
        /// </summary>
        internal AcceleratorCollection()
            : base(null)
        {
        }

        /// <summary>
        /// Internal constructor. Set owner
        /// </summary>
        /// <param name="owner">MenuGroup where the menu accelerator collection resides.</param>
        internal AcceleratorCollection(MenuGroup owner)
            : base(owner)
        {
        }
        #endregion // Constructors

        #region Properties
        public MenuAccelerator this[int index]
        {
            // Returns null rather than throwing when the stored item is not a MenuAccelerator; an
            // index out of range still throws.
            get { return List[index] as MenuAccelerator; }
            set { List[index] = value; }
        }
        #endregion // Properties

        #region Methods
        public void Add(MenuAccelerator menuAccelerator)
        {
            List.Add(menuAccelerator);
        }
        public bool Contains(MenuAccelerator value)
        {
            return List.Contains(value);
        }
        public void CopyTo(MenuAccelerator[] array, int index)
        {
            List.CopyTo(array, index);
        }
        public int IndexOf(MenuAccelerator value)
        {
            return List.IndexOf(value);
        }
        public void Insert(int index, MenuAccelerator value)
        {
            List.Insert(index, value);
        }
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        public void Remove(MenuAccelerator element)
        {
            // The check comes first because CollectionBase's Remove throws ArgumentException for
            // an item not in the list, so here a missing element is simply ignored.
            if (List.Contains(element))
                List.Remove(element);
        }
        /// <summary>
        /// Function to support Undo/Redo operations.
        /// </summary>
        /// <param name="obj">AcceleratorCollection object</param>
        private void CopyFrom(Object obj)
        {
            // Only the exact same runtime type is copied from, so a derived collection is skipped;
            // its items are appended after the ones already here rather than replacing them.
            if (obj == null || obj.GetType().ToString() != GetType().ToString())
                return;

            AcceleratorCollection aColl = obj as AcceleratorCollection;
            foreach (MenuAccelerator mac in aColl.List)
                this.Add(mac);
        }

        #endregion // Methods

        #region MenuGroupItemsCollection Members
        internal override void PostProcessCollection(MenuGroup owner)
        {
            base.PostProcessCollection(owner);
            // The owner is stored before the loop, so every accelerator is post-processed with
            // that same MenuGroup as its parent.
            foreach (MenuAccelerator acc in List)
                acc.PostProcess(owner);
        }
        #endregion // MenuGroupItemsCollection Members

        #region CollectionBase Members
        /// <summary>
        /// These overrides only call the base, so inserts still reach MenuGroupItemsCollection,
        /// which passes the inserted element to SetElementIsModified.
        /// </summary>
        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }

        protected override void OnClear()
        {
            base.OnClear();
        }
        protected override void OnRemoveComplete(int idx, object o)
        {
            base.OnRemoveComplete(idx, o);
        }
        protected override void RemoveReferences(object o)
        {
            base.RemoveReferences(o);
        }
        protected override void OnInsertComplete(int idx, Object o)
        {
            base.OnInsertComplete(idx, o);
        }
        #endregion // Members
        #region ICustomizationContainer Members

        public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
        {
            return base.Clone(source, insertBefore, ref action);
        }

        #endregion
    }
}
