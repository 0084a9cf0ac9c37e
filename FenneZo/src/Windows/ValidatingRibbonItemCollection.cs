/*
 * A ribbon item list in which subscribers can veto each insert, replace, move, remove or clear
 * (a toolbar source checks its items this way). Each override raises the matching Can...Event
 * with a ValidateItemEventArgs for the pending change; a veto throws the handler's exception, or
 * an InvalidOperationException, and leaves the list unchanged.
 */
using System.Collections.Specialized;

namespace Solvania.Windows
{
    [InternalUseOnly]
    public class ValidatingRibbonItemCollection : RibbonItemCollection
    {
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs> CanRemoveItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs> CanSetItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs> CanInsertItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs> CanMoveItemEvent;
        [InternalUseOnly]
        public event EventHandler<ValidateItemEventArgs> CanClearItemsEvent;

        protected override void ClearItems()
        {
            ValidateItemEventArgs.Raise(this, CanClearItemsEvent,
                () => new ValidateItemEventArgs(Items, NotifyCollectionChangedAction.Reset),
                "Cannot clear the collection");
            base.ClearItems();
        }

        protected override void InsertItem(int index, RibbonItem item)
        {
            ValidateItemEventArgs.Raise(this, CanInsertItemEvent,
                () => new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Add, index),
                "Cannot insert the specified item at the specified index.");
            base.InsertItem(index, item);
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            ValidateItemEventArgs.Raise(this, CanMoveItemEvent,
                () => new ValidateItemEventArgs(Items[oldIndex], NotifyCollectionChangedAction.Move, newIndex),
                "Cannot move the item from the old index to the new index.");
            base.MoveItem(oldIndex, newIndex);
        }

        protected override void RemoveItem(int index)
        {
            ValidateItemEventArgs.Raise(this, CanRemoveItemEvent,
                () => new ValidateItemEventArgs(Items[index], NotifyCollectionChangedAction.Remove, index),
                "Cannot remove the item at the specified index.");
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, RibbonItem item)
        {
            ValidateItemEventArgs.Raise(this, CanSetItemEvent,
                () => new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Replace, index),
                "Cannot set the item at the specified index.");
            base.SetItem(index, item);
        }
    }
}
