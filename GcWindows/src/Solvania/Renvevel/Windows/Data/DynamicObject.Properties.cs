/*
 * Lists a native object's members as component-model property descriptors and frees the native
 * resources behind them. GetDynamicProperties creates the member iterator on first use, keeps it
 * in mpIterator and reuses it on later calls, rewinding it each time. ReleaseUnmanaged deletes the
 * iterator and releases the object, nulling each pointer so that a second call does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data
{
    internal partial class DynamicObjectBase
    {
        private PropertyDescriptorCollection mProperties;

        /// <summary>
        /// The properties of the native object: one RxPropertyDescriptor for each member the
        /// native member iterator yields.
        /// </summary>
        protected virtual unsafe System.ComponentModel.PropertyDescriptorCollection GetDynamicProperties()
        {
            var props = new List<PropertyDescriptor>();
            // If GetPropertyIterator returns null, the result is an empty collection and the next
            // call tries again.
            if (this.mpIterator == null)
                this.mpIterator = GetPropertyIterator();
            if (this.mpIterator != null)
            {
                // The shared iterator must be rewound here, because the previous call's loop ran
                // it to its end.
                Module1.ResetMemberIterator(this.mpIterator);
                for (GcRxPropertyBase* prop = Module1.NextMember(this.mpIterator); prop != null; prop = Module1.NextMember(this.mpIterator))
                    props.Add(new RxPropertyDescriptor(this.mpRxObject, prop));
            }
            GC.KeepAlive(this);
            return new System.ComponentModel.PropertyDescriptorCollection(props.ToArray());
        }

        /// <summary>
        /// Releases the native member iterator and object this wrapper holds.
        /// </summary>
        private unsafe void ReleaseUnmanaged()
        {
            if (this.mpIterator != null)
            {
                Module1.DeleteMemberIterator(this.mpIterator);
                this.mpIterator = null;
            }
            if (this.mpRxObject != null)
            {
                Module1.ReleaseRxObject(this.mpRxObject);
                this.mpRxObject = null;
            }
        }
    }
}
