/*
 * A ribbon item list in which subscribers can veto each insert, replace, move, remove or clear
 * (a toolbar source checks its items this way). Each override builds a ValidateItemEventArgs for
 * the pending change and raises the matching Can...Event; a veto throws the handler's exception,
 * or an InvalidOperationException, and leaves the list unchanged.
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

        private static void ValidateItemIsValid(ValidateItemEventArgs args, string error)
        {
            if (args.IsValid)
            {
                return;
            }
            throw args.Exception ?? new InvalidOperationException(error);
        }

        protected override void ClearItems()
        {
            if (CanClearItemsEvent != null)
            {
                ValidateItemEventArgs args = new ValidateItemEventArgs(Items, NotifyCollectionChangedAction.Reset);
                CanClearItemsEvent(this, args);
                ValidateItemIsValid(args, "Cannot clear the collection");
            }
            base.ClearItems();
        }

        protected override void InsertItem(int index, RibbonItem item)
        {
            if (CanInsertItemEvent != null)
            {
                ValidateItemEventArgs args = new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Add, index);
                CanInsertItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot insert the specified item at the specified index.");
            }
            base.InsertItem(index, item);
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            if (CanMoveItemEvent != null)
            {
                ValidateItemEventArgs args = new ValidateItemEventArgs(Items[oldIndex], NotifyCollectionChangedAction.Move, newIndex);
                CanMoveItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot move the item from the old index to the new index.");
            }
            base.MoveItem(oldIndex, newIndex);
        }

        protected override void RemoveItem(int index)
        {
            if (CanRemoveItemEvent != null)
            {
                ValidateItemEventArgs args = new ValidateItemEventArgs(Items[index], NotifyCollectionChangedAction.Remove, index);
                CanRemoveItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot remove the item at the specified index.");
            }
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, RibbonItem item)
        {
            if (CanSetItemEvent != null)
            {
                ValidateItemEventArgs args = new ValidateItemEventArgs(item, NotifyCollectionChangedAction.Replace, index);
                CanSetItemEvent(this, args);
                ValidateItemIsValid(args, "Cannot set the item at the specified index.");
            }
            base.SetItem(index, item);
        }
    }
}
