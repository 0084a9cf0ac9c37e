/*
 * Adapts database-backed items for descriptor-based data binding. LayerFilterItemLayerCollection
 * exposes a List of NewDataItem as a read-only IList of ICustomTypeDescriptor with change
 * notification, and each of its mutating members throws NotSupportedException.
 * NewObjectWrapperDataItem keys on an ObjectId and takes its property list from its sub-object's
 * runtime type. It wraps each property in NewDataItemPropertyDescriptor, which reports
 * ObjectId-typed properties as NewDataItem-typed. NewSubEntityDataItem publishes its own class's
 * properties unwrapped, and TransparencyItem is an immutable value bundling a Transparency with
 * error text and a layer value.
 */
using EngineServices =

Solvania.Renvevel.ApplicationServices;

using DatabaseServices =

Solvania.Renvevel.DatabaseServices;

using Geometry =

Solvania.Renvevel.Geometry;

using Colors =

Solvania.Renvevel.Colors;

using ErrorStatus =

Solvania.Renvevel.Runtime.ErrorStatus;

using Exception =

Solvania.Renvevel.Runtime.Exception;

using System.Windows.Controls;

using System;

using System.Collections.Generic;

using System.Collections.Specialized;

using System.Linq;


using System.ComponentModel;

using System.Collections;

using System.Windows;





using System.Windows.Media;

using Solvania.Renvevel.Windows.ToolPalette;


using Solvania.Renvevel.Colors;

using IRect = System.Windows.Int32Rect;

using Solvania.Renvevel.Internal;



using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.Windows.Data

{
    internal partial class LayerFilterItemLayerCollection : IList<ICustomTypeDescriptor>, INotifyCollectionChanged, IDisposable

    {

        /// <summary>
        /// Backing store for the read members: the indexer, Count, Contains, IndexOf, CopyTo and
        /// the non-generic enumerator all read this list. Every IList mutator throws, so the
        /// contents change only through direct writes to mList.
        /// </summary>
        internal readonly List<NewDataItem> mList = new List<NewDataItem>();



        internal readonly List<NewDataItem> mPreviousUnsortedList = new List<NewDataItem>();

        internal readonly List<NewDataItem> mPreviousSortedList = new List<NewDataItem>();



        internal LayerFilterItemLayerCollection()

        {

        }



        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null-reference failure.
        /// </summary>
        protected virtual void raise_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)

        {

            var handler = CollectionChanged;

            if (handler != null)

                handler(sender, e);

        }



        internal virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)

        {

            raise_CollectionChanged(this, e);

        }



        internal virtual IEnumerator IEnumerable_GetEnumerator()

        {

            return ((IEnumerable)mList).GetEnumerator();

        }





        IEnumerator IEnumerable.GetEnumerator()

        {

            return IEnumerable_GetEnumerator();

        }





        internal virtual IEnumerator<ICustomTypeDescriptor> IEnumerableT_GetEnumerator()

        {

            return GetEnumerator();

        }





        IEnumerator<ICustomTypeDescriptor> IEnumerable<ICustomTypeDescriptor>.GetEnumerator()

        {

            return IEnumerableT_GetEnumerator();

        }





        /// <summary>
        /// Throws NotSupportedException, matching IsReadOnly returning true; Clear, Remove, Insert,
        /// RemoveAt and the indexer setter do the same.
        /// </summary>
        internal virtual void Add(ICustomTypeDescriptor item)

        {

            throw new NotSupportedException();

        }



        void ICollection<ICustomTypeDescriptor>.Add(ICustomTypeDescriptor item)
        {
            Add(item);
        }





        internal virtual void Clear()

        {

            throw new NotSupportedException();

        }



        void ICollection<ICustomTypeDescriptor>.Clear()
        {
            Clear();
        }





        internal virtual bool Contains(ICustomTypeDescriptor item)

        {

            // Only null or a NewDataItem can be found. Any other ICustomTypeDescriptor returns
            // false without searching, and null is found only if mList holds a null entry. For
            // example, a NewDataItem stored at position 2 gives true, while a plain descriptor
            // gives false.
            return (item == null || item is NewDataItem) && mList.Contains(item as NewDataItem);

        }



        bool ICollection<ICustomTypeDescriptor>.Contains(ICustomTypeDescriptor item)
        {
            return Contains(item);
        }





        /// <summary>
        /// Uses the non-generic ICollection.CopyTo because List&lt;NewDataItem&gt;.CopyTo accepts
        /// only a NewDataItem array. The non-generic path can fill an ICustomTypeDescriptor array,
        /// and it still throws on a null array, a negative index or too little room.
        /// </summary>
        internal virtual void CopyTo(ICustomTypeDescriptor[] array, int arrayIndex)

        {

            ((ICollection)mList).CopyTo(array, arrayIndex);

        }



        void ICollection<ICustomTypeDescriptor>.CopyTo(ICustomTypeDescriptor[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex);
        }





        internal virtual bool Remove(ICustomTypeDescriptor item)

        {

            throw new NotSupportedException();

        }



        bool ICollection<ICustomTypeDescriptor>.Remove(ICustomTypeDescriptor item)
        {
            return Remove(item);
        }



        /// <summary>
        /// Reads mList by position, so an index below 0 or at or above Count throws
        /// ArgumentOutOfRangeException; writing throws NotSupportedException.
        /// </summary>
        public virtual ICustomTypeDescriptor this[int i]

        {
            get { return mList[i]; }

            set { throw new NotSupportedException(); }
        }





        internal virtual int IndexOf(ICustomTypeDescriptor item)

        {

            // Mirrors Contains: a non-NewDataItem argument gives -1 without searching, and
            // otherwise the result is the first matching position in mList or -1.
            return (item == null || item is NewDataItem) ? mList.IndexOf(item as NewDataItem) : -1;

        }



        int IList<ICustomTypeDescriptor>.IndexOf(ICustomTypeDescriptor item)
        {
            return IndexOf(item);
        }





        internal virtual void Insert(int index, ICustomTypeDescriptor item)

        {

            throw new NotSupportedException();

        }



        void IList<ICustomTypeDescriptor>.Insert(int index, ICustomTypeDescriptor item)
        {
            Insert(index, item);
        }





        internal virtual void RemoveAt(int index)

        {

            throw new NotSupportedException();

        }



        void IList<ICustomTypeDescriptor>.RemoveAt(int index)
        {
            RemoveAt(index);
        }



        ICustomTypeDescriptor IList<ICustomTypeDescriptor>.this[int index]

        {
            get { return this[index]; }

            set { this[index] = value; }
        }



        private protected IEnumerator IEnumableGetEnumerator()

        {

            return GetEnumerator();

        }





        public virtual event NotifyCollectionChangedEventHandler CollectionChanged;



        public virtual int Count { get { return mList.Count; } }



        public virtual bool IsReadOnly { get { return true; } }



        protected virtual void Dispose(bool disposing)

        {
        }



        public void Dispose()

        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
    }



    internal partial class NewDataItemPropertyDescriptor : PropertyDescriptor

    {

        /// <summary>
        /// The descriptor being wrapped. Equals, GetHashCode, the attributes, ComponentType and
        /// PropertyType all derive from it, so it must be set before any of them is used.
        /// </summary>
        private PropertyDescriptor mPropertyDescriptor;



        /// <summary>
        /// Two wrappers are equal when their wrapped descriptors are equal; any other object,
        /// including the wrapped descriptor itself, gives false.
        /// </summary>
        public override bool Equals(object obj)

        {

            var value = obj as NewDataItemPropertyDescriptor;

            if (value != null && value.PropertyDesc.Equals(PropertyDesc))

                return true;



            return false;
        }



        /// <summary>
        /// Hashes the wrapped descriptor, so wrappers that are equal under Equals share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()

        {

            return PropertyDesc.GetHashCode();
        }



        /// <summary>
        /// Does nothing; CanResetValue returns false, so callers that check it first never ask for
        /// a reset.
        /// </summary>
        public override void ResetValue(object component)
        {
        }





        public override bool CanResetValue(object component)

        {

            return false;
        }



        public override bool ShouldSerializeValue(object component)

        {

            return false;
        }



        /// <summary>
        /// Copies each attribute of the wrapped descriptor into the list without calling the base
        /// implementation, so the wrapper presents only the wrapped descriptor's attributes.
        /// </summary>
        protected override void FillAttributes(IList attributeList)

        {

            var attrs = PropertyDesc.Attributes;

            for (int i = 0; i < attrs.Count; ++i)
                attributeList.Add(attrs[i]);
        }





        public PropertyDescriptor PropertyDesc { get { return mPropertyDescriptor; } }



        public override bool IsReadOnly { get { return false; } }



        public override Type ComponentType { get { return PropertyDesc.ComponentType; } }



        /// <summary>
        /// Swaps ObjectId for NewDataItem and leaves every other type alone. A wrapped property of
        /// type ObjectId is reported as NewDataItem, while one of type string stays string.
        /// </summary>
        public override Type PropertyType

        {
            get

            {

                var type = PropertyDesc.PropertyType;

                if (type == typeof(DatabaseServices.ObjectId))

                    return typeof(NewDataItem);



                return type;
            }
        }
    }



    internal class NewObjectWrapperDataItem : NewDataItem

    {

        private DatabaseServices.ObjectId mId;



        public NewObjectWrapperDataItem(DatabaseServices.ObjectId id, DatabaseServices.ISubObject subObj)

            : base((string)null, null)

        {

            mId = id;

            // bSuccess stays false only if a step below throws. The finally block then calls
            // Dispose(true) before the exception leaves the constructor. A null subObj counts as
            // success and leaves mWrapper untouched.
            bool bSuccess = false;

            try

            {

                AddClassName();



                if (subObj == null)

                {

                    bSuccess = true;

                    return;

                }



                mWrapper = subObj;



                bSuccess = true;

            }



            finally

            {

                if (!bSuccess)

                    Dispose(true);
            }
        }



        /// <summary>
        /// Equal by reference or by matching ObjectId, so two wrappers built for the same id
        /// compare equal even if their sub-objects differ.
        /// </summary>
        public override bool Equals(object obj)

        {

            if (ReferenceEquals(this, obj))
                return true;

            var value = obj as NewObjectWrapperDataItem;

            if (value != null && mId == value.mId)
                return true;



            return false;
        }



        public override DatabaseServices.ObjectId ObjectId { get { return mId; } }



        /// <summary>
        /// Uses the runtime type of mWrapper when it is set, and otherwise this class itself.
        /// </summary>
        internal override Type ObjectType

        {
            get

            {

                var wrapper = mWrapper;

                if (wrapper != null)
                    return wrapper.GetType();

                return typeof(NewObjectWrapperDataItem);
            }
        }



        /// <summary>
        /// Takes the properties of ObjectType and wraps each one in NewDataItemPropertyDescriptor,
        /// keeping their order; a null collection is passed back unchanged. With three properties,
        /// the result holds three wrappers in the same positions.
        /// </summary>
        protected override PropertyDescriptorCollection GetDynamicProperties()

        {

            var baseCollection = TypeDescriptor.GetProperties(ObjectType);

            if (baseCollection == null)
                return baseCollection;



            var descriptors = new PropertyDescriptor[baseCollection.Count];

            for (var i = 0; i < baseCollection.Count; ++i)
                descriptors[i] = new NewDataItemPropertyDescriptor(baseCollection[i]);



            return new PropertyDescriptorCollection(descriptors);
        }
    }



    internal class NewSubEntityDataItem : NewDataItem

    {

        private Type mParentType;



        public Type ParentType

        {
            get

            {

                return mParentType;
            }
        }



        public override bool IsSubentity { get { return true; } }



        internal override Type ObjectType

        {
            get

            {

                return typeof(NewSubEntityDataItem);
            }
        }



        /// <summary>
        /// Unlike NewObjectWrapperDataItem, returns the descriptors unwrapped, so ObjectId-typed
        /// properties keep ObjectId as their type.
        /// </summary>
        protected override PropertyDescriptorCollection GetDynamicProperties()

        {

            return TypeDescriptor.GetProperties(ObjectType);
        }
    }



    /// <summary>
    /// Immutable value pairing a Transparency with optional error text and an integer layer value.
    /// A default instance holds a default Transparency, null text and 0.
    /// </summary>
    public struct TransparencyItem
    {

        Transparency mTransparency;

        string msErrorText;

        int mnLayerValue;



        /// <summary>
        /// The only constructor that sets the layer value; both public constructors leave it at 0.
        /// </summary>
        internal TransparencyItem(Transparency transparency, string ErrorText, int nLayerValue)

        {

            mTransparency = transparency;

            msErrorText = ErrorText;

            mnLayerValue = nLayerValue;
        }



        public TransparencyItem(Transparency transparency) : this(transparency, null)
        {
        }

        public TransparencyItem(Transparency transparency, string ErrorText)

        {

            mTransparency = transparency;

            msErrorText = ErrorText;

            mnLayerValue = 0;
        }



        public int LayerValue { get { return mnLayerValue; } }



        public string ErrorText { get { return msErrorText; } }



        public Transparency Transparency { get { return mTransparency; } }
    }
}
