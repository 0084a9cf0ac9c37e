/*
 * Keeps an observable list of ToolBarSource objects in which subscribers can veto each insert,
 * replace, move, remove or clear. Each override builds a ValidateItemEventArgs describing the
 * pending change and raises the matching Can...Event. It then either throws or lets the base
 * ObservableCollection apply the change and raise CollectionChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Solvania.Windows.ToolBars
{
    [InternalUseOnly]
    // ReSharper disable once InconsistentNaming
    public class ToolBarSourceCollection : ObservableCollection<ToolBarSource>, ICloneable

    {

        [InternalUseOnly]

        public event EventHandler<ValidateItemEventArgs>? CanRemoveItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs>? CanSetItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs>? CanInsertItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs>? CanMoveItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs>? CanClearItemsEvent;

        /// <summary>
        /// Create a clone copy of this instance and its member collections.
        /// </summary>
        /// <returns>
        /// The cloned object.
        /// </returns>
        [InternalUseOnly]
        public object Clone()
        {
            // Each element is cloned through ToolBarSource.Clone, so the new collection holds
            // separate sources; the veto event subscribers are not carried over, and the new
            // collection starts with none.
            var clone = new ToolBarSourceCollection();
            for (var i = 0; i < Items.Count; i++)
            {
                clone.Add(Items[i].Clone());
            }

            return clone;
        }

        [InternalUseOnly]
        protected override void ClearItems()
        {
            // Validation runs only when there is a subscriber, and it happens before
            // base.ClearItems, so a veto leaves the list unchanged and raises no
            // CollectionChanged.
            // The args carry the whole current list with a Reset action, because no single
            // item is involved.
            ValidateItemEventArgs.Raise(this, CanClearItemsEvent,
                () => new ValidateItemEventArgs(Items, NotifyCollectionChangedAction.Reset),
                "Cannot clear the collection");

            base.ClearItems();
        }

        [InternalUseOnly]
        protected override void InsertItem(int index, ToolBarSource item)
        {
            ValidateItemEventArgs.Raise(this, CanInsertItemEvent,
                () => new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Add, index),
                "Cannot insert the specified item at the specified index.");

            base.InsertItem(index, item);
        }

        [InternalUseOnly]
        protected override void MoveItem(int oldIndex, int newIndex)
        {
            // The item is read at oldIndex before the move, so the args pair the moving item
            // with its destination index.
            ValidateItemEventArgs.Raise(this, CanMoveItemEvent,
                () => new ValidateItemEventArgs(Items[oldIndex], NotifyCollectionChangedAction.Move, newIndex),
                "Cannot move the item from the old index to the new index.");

            base.MoveItem(oldIndex, newIndex);
        }

        [InternalUseOnly]
        protected override void RemoveItem(int index)
        {
            // The item is read while it is still in the list, so handlers see what is about to
            // be removed.
            ValidateItemEventArgs.Raise(this, CanRemoveItemEvent,
                () => new ValidateItemEventArgs(Items[index], NotifyCollectionChangedAction.Remove, index),
                "Cannot remove the item at the specified index.");

            base.RemoveItem(index);
        }

        [InternalUseOnly]
        protected override void SetItem(int index, ToolBarSource item)
        {
            // The args carry the incoming item, not the one being replaced.
            ValidateItemEventArgs.Raise(this, CanSetItemEvent,
                () => new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Replace, index),
                "Cannot set the item at the specified index.");

            base.SetItem(index, item);
        }
    }
}
