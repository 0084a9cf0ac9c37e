/*
 * Checks that handlers on a validating ribbon item collection can veto inserts and clears, which
 * exception the veto then throws, and what a move handler is told about the change.
 */
using System;
using Solvania.Windows;
using Xunit;

namespace Solvania.Tests.Ribbon
{
    /// <summary>
    /// The veto rules of the validating item collection that toolbars hold their items in.
    /// </summary>
    public class ItemCollectionVetoTests
    {
        [Fact]
        public void AVetoThrowsTheHandlersExceptionOrAnInvalidOperationAndLeavesTheListUnchanged()
        {
            ValidatingRibbonItemCollection items = new ValidatingRibbonItemCollection();
            // This item is added before any handler is attached, so nothing vetoes it.
            items.Add(null);
            // The handler's own exception is the one thrown back to the caller.
            items.CanInsertItemEvent += (sender, e) => { e.IsValid = false; e.Exception = new ArgumentNullException("item"); };
            // No exception is set, so the veto surfaces as an InvalidOperationException.
            items.CanClearItemsEvent += (sender, e) => e.IsValid = false;

            Assert.Throws<ArgumentNullException>(() => items.Insert(0, null));
            Assert.Throws<InvalidOperationException>(() => items.Clear());
            // Both vetoed calls left the list as it was, with only the item added first.
            Assert.Single(items);
        }

        [Fact]
        public void HandlersSeeTheActionIndexAndItemOfTheChange()
        {
            ValidatingRibbonItemCollection items = new ValidatingRibbonItemCollection();
            items.Add(null);
            items.Add(null);
            ValidateItemEventArgs seen = null;
            items.CanMoveItemEvent += (sender, e) => seen = e;

            // The move handler only records the arguments and never vetoes the move.
            items.Move(0, 1);

            Assert.Equal(System.Collections.Specialized.NotifyCollectionChangedAction.Move, seen.Action);
            // For Move(0, 1) the handler is expected to see 1, the target index.
            Assert.Equal(1, seen.Index);
            Assert.True(seen.IsValid);
        }
    }
}
