/*
 * A pending change of a validating collection (insert, replace, move, remove, clear): the item or
 * items concerned, the action and the index. A handler vetoes the change by setting IsValid to
 * false, and may give the exception the collection then throws.
 */
using System.Collections;
using System.Collections.Specialized;

namespace Solvania.Windows
{
    [InternalUseOnly]
    public class ValidateItemEventArgs : EventArgs
    {
        public ValidateItemEventArgs(object item, NotifyCollectionChangedAction action)
            : this(item, action, -1)
        {
        }

        public ValidateItemEventArgs(object item, NotifyCollectionChangedAction action, int index)
        {
            Item = item;
            Action = action;
            Index = index;
        }

        public ValidateItemEventArgs(IList items, NotifyCollectionChangedAction action)
        {
            Items = items;
            Action = action;
            Index = -1;
        }

        /// <summary>The item concerned, or null when the change concerns the whole list.</summary>
        public object Item { get; private set; }

        /// <summary>The items concerned by a clear.</summary>
        public IList Items { get; private set; }

        public NotifyCollectionChangedAction Action { get; private set; }

        public int Index { get; private set; }

        /// <summary>True until a handler vetoes the change.</summary>
        public bool IsValid { get; set; } = true;

        /// <summary>The exception to throw for a veto; null gives the collection's own message.</summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Raises a veto event for a pending change when it has subscribers: the args are made
        /// only then, and a veto throws the handler's exception or an InvalidOperationException
        /// with the given message, before the collection changes anything.
        /// </summary>
        internal static void Raise(object sender, EventHandler<ValidateItemEventArgs> handler,
                                   Func<ValidateItemEventArgs> makeArgs, string error)
        {
            if (handler == null)
            {
                return;
            }
            ValidateItemEventArgs args = makeArgs();
            handler(sender, args);
            if (!args.IsValid)
            {
                throw args.Exception ?? new InvalidOperationException(error);
            }
        }
    }
}
