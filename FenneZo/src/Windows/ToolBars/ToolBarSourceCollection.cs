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

        /// <summary>
        /// Returns quietly when the args are still valid; otherwise it throws the exception a
        /// handler supplied, or an InvalidOperationException with the given message if none was
        /// supplied.
        /// </summary>
        private void ValidateItemIsValid(ValidateItemEventArgs validateItemEventArgs, string sError)
        {
            if (validateItemEventArgs.IsValid)
                return;

            throw validateItemEventArgs.Exception ?? new InvalidOperationException(sError);
        }


        [InternalUseOnly]
        protected override void ClearItems()
        {
            // Validation runs only when there is a subscriber, and it happens before
            // base.ClearItems, so a veto leaves the list unchanged and raises no
            // CollectionChanged.
            if (CanClearItemsEvent != null)
            {
                // The args carry the whole current list with a Reset action, because no single
                // item is involved.
                var args = new ValidateItemEventArgs(Items, NotifyCollectionChangedAction.Reset);
                CanClearItemsEvent(this, args);
                ValidateItemIsValid(args, "Cannot clear the collection");
            }

            base.ClearItems();
        }

        [InternalUseOnly]
        protected override void InsertItem(int index, ToolBarSource item)
        {
            if (CanInsertItemEvent != null)
            {
                var args = new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Add, index);
                CanInsertItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot insert the specified item at the specified index.");
            }

            base.InsertItem(index, item);
        }

        [InternalUseOnly]
        protected override void MoveItem(int oldIndex, int newIndex)
        {
            if (CanMoveItemEvent != null)
            {
                // The item is read at oldIndex before the move, so the args pair the moving item
                // with its destination index.
                var args = new ValidateItemEventArgs(Items[oldIndex], NotifyCollectionChangedAction.Move, newIndex);
                CanMoveItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot move the item from the old index to the new index.");
            }

            base.MoveItem(oldIndex, newIndex);
        }

        [InternalUseOnly]
        protected override void RemoveItem(int index)
        {
            if (CanRemoveItemEvent != null)
            {
                // The item is read while it is still in the list, so handlers see what is about to
                // be removed.
                var args = new ValidateItemEventArgs(Items[index], NotifyCollectionChangedAction.Remove, index);
                CanRemoveItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot remove the item at the specified index.");
            }

            base.RemoveItem(index);
        }

        [InternalUseOnly]
        protected override void SetItem(int index, ToolBarSource item)
        {
            if (CanSetItemEvent != null)
            {
                // The args carry the incoming item, not the one being replaced.
                var args = new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Replace, index);
                CanSetItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot set the item at the specified index.");
            }

            base.SetItem(index, item);
        }
    }
}
