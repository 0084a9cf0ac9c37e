/*
 * A collection reset that still carries the items the collection held before it was cleared.
 */
using System.Collections;
using System.Collections.Specialized;

namespace Solvania.Private.Windows
{
    [Solvania.Windows.PrivateUseOnly]
    public class RibbonNotifyCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        /// <summary>action is Reset; items are the cleared items, or null when there were none.</summary>
        public RibbonNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList items)
            : base(action)
        {
            ClearedItems = items;
        }

        public IList ClearedItems { get; private set; }
    }
}
