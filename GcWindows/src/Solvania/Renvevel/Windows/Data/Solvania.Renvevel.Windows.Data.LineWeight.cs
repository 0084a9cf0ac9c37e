/*
 * Wraps a native observable enum collection of line weights. The public class only passes the
 * native pointer to EnumItemCollection. An internal subclass adds INotifyCollectionChanged by
 * routing the base OnCollectionChanged hook to its own CollectionChanged event, with itself as
 * sender.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace Solvania.Renvevel.Windows.Data
{
    /// <summary>
    /// DefaultMember names Item as the default member, which reflection and late binding use as the
    /// indexer name.
    /// </summary>
    [DefaultMember("Item")]
    public class LineWeightCollection : EnumItemCollection
    {
        internal unsafe LineWeightCollection(GcDiObservableEnumCollection* pImp) :
            base(pImp)
        {
        }
    }

    [DefaultMember("Item")]
    internal partial class LineWeightCollectionInternal : LineWeightCollection, INotifyCollectionChanged
    {
        public virtual event NotifyCollectionChangedEventHandler CollectionChanged
        {
            // Synchronized locks on this instance during add and remove, so concurrent
            // subscriptions do not lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                mpCollectionChanged = (NotifyCollectionChangedEventHandler)System.Delegate.Combine(mpCollectionChanged, value);
                GC.KeepAlive(this);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                mpCollectionChanged = (NotifyCollectionChangedEventHandler)System.Delegate.Remove(mpCollectionChanged, value);
                GC.KeepAlive(this);
            }
        }

        internal override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            raise_CollectionChanged(this, e);
        }

        /// <summary>
        /// Handlers run only when at least one is attached, and they receive the sender and args
        /// unchanged.
        /// </summary>
        protected virtual void raise_CollectionChanged(object value0, NotifyCollectionChangedEventArgs value1)
        {
            if ((this.mpCollectionChanged != null))
            {
                mpCollectionChanged(value0, value1);
            }

            GC.KeepAlive(this);
        }

        private NotifyCollectionChangedEventHandler mpCollectionChanged;
    }
}
