/*
 * Wraps a native dynamic data item, or a plain managed value, so that property grids and bindings
 * can use it. Constructors that take a native item without a value open that item's database
 * object once, keep it as the wrapper and register its type name with Selection. Properties come
 * from the native item when there is one; otherwise they come from the value's type, through
 * NewDataItemPropertyDescriptor. The ByLayer, ByBlock and Default checks compare the name,
 * ignoring case, with reserved strings that are read from the host once and cached. Disposing
 * detaches any object reactor before the base releases the item.
 */
using System;
using System.ComponentModel;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows.Data
{
    internal unsafe partial class NewDataItem : DynamicObject, IInvalidateProperty, INamedValue, IDataItem
    {
        public NewDataItem(GcDiDynamicObject* pDataItem, string name, object value)
            : base(pDataItem)
        {
            // If any step throws, bCreated stays false and the finally block disposes the base, so
            // the native item is not left half-wrapped; the exception still propagates.
            bool bCreated = false;
            try
            {
                mDataItemName = name;
                mValue = value;
                mpReactor = (GcDiObjectReactor*)0;
                mObjectIdAsFastInt = 0;
                mbNameHasChanged = false;
                bCreated = true;
            }
            finally
            {
                if (!bCreated)
                  base.Dispose(true);
            }
        }

        public NewDataItem(GcDiDynamicObject* pDataItem, string name) : base(pDataItem)
        {
            bool bCreated = false;
            try
            {
                mDataItemName = name;
                mpReactor = (GcDiObjectReactor*)0;
                mObjectIdAsFastInt = 0;
                mbNameHasChanged = false;
                // This runs after the fields are set. It reads ObjectId from the native item and
                // opens its object only when that id is not null.
                AddClassName();
                bCreated = true;
            }
            finally
            {
                if (!bCreated)
                  base.Dispose(true);
            }
        }

        /// <summary>
        /// With no native item, the value itself becomes the wrapper, so property reads and writes
        /// through NewDataItemPropertyDescriptor reach it directly.
        /// </summary>
        public NewDataItem(string name, object value) : base((GcDiDynamicObject*)0)
        {
            bool bCreated = false;
            try
            {
                mDataItemName = name;
                mValue = value;
                mpReactor = (GcDiObjectReactor*)0;
                mObjectIdAsFastInt = 0;
                mbNameHasChanged = false;
                mWrapper = value;
                bCreated = true;
                return;
            }
            finally
            {
                if (!bCreated)
                  base.Dispose(true);
            }
        }

        /// <summary>
        /// The name stays null until ItemChanged sets one, so SortOrder returns -1 and the ByLayer
        /// and ByBlock name checks are false.
        /// </summary>
        public NewDataItem(GcDiDynamicObject* pDataItem) : base(pDataItem)
        {
            bool bCreated = false;
            try
            {
                mpReactor = (GcDiObjectReactor*)0;
                mObjectIdAsFastInt = 0;
                mbNameHasChanged = false;
                AddClassName();
                bCreated = true;
            }
            finally
            {
                if (!bCreated)
                  base.Dispose(true);
            }
        }

        protected void AddClassName()
        {
            if (ObjectId != ObjectId.Null)
            {
                DBObject dbObj = Utils.OpenDbObject(this.ObjectId, OpenMode.ForRead, false);
                if (dbObj != null)
                {
                    // The opened object becomes the wrapper that StartTransaction and
                    // NewDataItemPropertyDescriptor use.
                    mWrapper = dbObj;
                    Type type = dbObj.GetType();
                    // Each type name is registered only once, pairing the managed type name with
                    // the RX class name found for that type.
                    if (type != null && !Selection.HasTypeName(type.Name))
                    {
                        RXClass rxClass = Solvania.Renvevel.Runtime.RXObject.GetClass(type);
                        if (rxClass != null)
                        {
                            Selection.AddTypeName(type.Name, rxClass.Name);
                        }
                    }
                    Utils.CloseDbObject(dbObj);
                }
            }
            GC.KeepAlive(this);
        }

        protected unsafe override PropertyDescriptorCollection GetDynamicProperties()
        {
            // A native item supplies its own properties through the base class. Otherwise the
            // properties of ObjectType are wrapped one by one, so that reads and writes go to the
            // wrapper rather than to this item.
            if (mpRxObject != null)
            {
                return base.GetDynamicProperties();
            }
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(ObjectType);
            if (null == properties)
            {
                GC.KeepAlive(this);
                return properties;
            }
            PropertyDescriptor[] props = new PropertyDescriptor[properties.Count];
            for(int i = 0; i < properties.Count; i++)
            {
                props[i] = new NewDataItemPropertyDescriptor(properties[i]);
            }
            GC.KeepAlive(this);
            return new PropertyDescriptorCollection(props);
        }

        internal virtual object Wrapper
        {
            get
            {
                return mWrapper;
            }
        }

        internal override Type ObjectType
        {
            get
            {
                // This is the runtime type of the value; with no value it is NewDataItem itself,
                // whose own properties are then listed.
                if (mValue != null)
                {
                    Type type = mValue.GetType();
                    GC.KeepAlive(this);
                    return type;
                }
                Type type2 = typeof(NewDataItem);
                GC.KeepAlive(this);
                return type2;
            }
        }

        internal unsafe bool GetRxValue(GcRxValue* rxvalue)
        {
            GcDiDynamicObject* gcDynamicObject = GetDataItem();
            // Without a native item, rxvalue is left untouched and false is returned; otherwise
            // both are passed to Module1.jym and true is returned.
            if (gcDynamicObject == null)
            {
                return false;
            }
            Module1.jym(gcDynamicObject, rxvalue);
            GC.KeepAlive(this);
            return true;
        }

        public virtual void InvalidateProperty(string propertyName)
        {
            // InvalidatePropertyWorker.Notify calls this method for queued invalidations, so a
            // queued name ends up as a PropertyChanged event.
            OnPropertyChanged(propertyName);
        }

        public override string ToString()
        {
            if (ObjectType != null)
            {
                string sObj = ObjectType.ToString();
                GC.KeepAlive(this);
                return sObj;
            }
            GC.KeepAlive(this);
            return null;
        }

        internal virtual System.ComponentModel.PropertyDescriptor TryGetExtendedProperty(string name)
        {
            string dbObjClassName = null;
            ObjectId objId = ObjectId;

            // The class name stays null when the id has no object class, and the lookup is then
            // made with the name and the item alone.
            if (objId.ObjectClass != null)
            {
                ObjectId objIdObj = ObjectId;
                dbObjClassName = objIdObj.ObjectClass.Name;
            }
            GC.KeepAlive(this);
            return ExtendedPropertyManager.TryGetExtendedProperty(name, this, dbObjClassName);
        }

        private void DisposeExplicit()
        {
            RemoveObjectReactor();
        }

        private static string ByLayer
        {
            get
            {
                // The reserved strings are read from the host on first use and then shared by
                // every item.
                if (msByLayer == null)
                {
                    msByLayer = new String(Module1.gcdbGetReservedString(GcDb.reservedStringEnumType.RESERVED_BYLAYER_enum, true));
                }
                return msByLayer;
            }
        }

        private static string msByLayer = null;

        private static string ByBlock
        {
            get
            {
                if (msByBlock == null)
                {
                    msByBlock = new String(Module1.gcdbGetReservedString(GcDb.reservedStringEnumType.RESERVED_BYBLOCK_enum, true));
                }
                return msByBlock;
            }
        }

        private static string msByBlock = null;

        private static string Default
        {
            get
            {
                if (msDefault == null)
                {
                    msDefault = new String(Module1.gcdbGetReservedString(GcDb.reservedStringEnumType.RESERVED_DEFAULT_enum, true));
                }
                return msDefault;
            }
        }

        private static string msDefault = null;

        protected override void Dispose(bool explicitDisposing)
        {
            // Both paths detach the reactor. The finally blocks make the base release the native
            // item even if detaching throws.
            if (explicitDisposing)
            {
                try
                {
                    DisposeExplicit();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                RemoveObjectReactor();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        public virtual bool IsSubentity
        {
            get
            {
                return false;
            }
        }
        public bool IsByBlock
        {
            get
            {
                // A property named IsByBlock, found ignoring case, takes precedence. Otherwise the
                // name must equal the reserved ByBlock string, ignoring case.
                if (GetProperties() != null)
                {
                    System.ComponentModel.PropertyDescriptor prop = GetProperties().Find("IsByBlock",
                                                                                          true);
                    if (prop != null)
                    {
                        GC.KeepAlive(this);
                        return (bool)prop.GetValue(this);
                    }
                }
                string sName = this.Name;
                int nValue = sName != null && String.Compare(sName, ByBlock, true) == 0 ? 1 : 0;
                GC.KeepAlive(this);
                return nValue != 0;
            }
        }
        public bool IsByLayer
        {
            get
            {
                // Same rule as IsByBlock, using the IsByLayer property and the reserved ByLayer
                // string.
                if (GetProperties() != null)
                {
                    System.ComponentModel.PropertyDescriptor prop = GetProperties().Find("IsByLayer",
                                                                                          true);
                    if (prop != null)
                    {
                        GC.KeepAlive(this);
                        return (bool)prop.GetValue(this);
                    }
                }
                string sName = this.Name;
                int nValue = sName != null && String.Compare(sName, ByLayer, true) == 0 ? 1 : 0;
                GC.KeepAlive(this);
                return nValue != 0;
            }
        }

        /// <summary>
        /// Gives an order rank that puts reserved entries first: null is -1, ByLayer 1, ByBlock 2,
        /// Default 3 and any other name 4. For example, a name equal to Default apart from case
        /// gets 3, and all ordinary names tie at 4.
        /// </summary>
        public int SortOrder
        {
            get
            {
                string strSortOrder = this.Name;
                if (null == strSortOrder)
                {
                    GC.KeepAlive(this);
                    return -1;
                }
                if (String.Compare(strSortOrder, ByLayer, true) == 0)
                {
                    GC.KeepAlive(this);
                    return 1;
                }
                if (String.Compare(strSortOrder, ByBlock, true) == 0) {
                    GC.KeepAlive(this);
                    return 2;
                }
                int nSortOrder = String.Compare(strSortOrder, Default, true) != 0 ? 4 : 3;
                GC.KeepAlive(this);
                return nSortOrder;
            }
        }
        public virtual object Value
        {
            get
            {
                object mValuetemp = mValue;
                // With no value, the item itself is returned, so a binding to Value never gets
                // null.
                if (mValuetemp != null)
                    return mValuetemp;
                return this;
            }
        }

        public virtual int ObjectIdAsFastInt
        {
            get
            {
                // Only stored here; nothing in this class derives it from ObjectId.
                return mObjectIdAsFastInt;
            }
            set
            {
                mObjectIdAsFastInt = value;
            }
        }
        internal bool NameHasChanged
        {
            get
            {
                return mbNameHasChanged;
            }
            set
            {
                mbNameHasChanged = value;
            }
        }

        internal void ItemChanged(string newName)
        {
            // Nothing happens when the name is unchanged. PropertyChanged handlers run before
            // NameHasChanged becomes true.
            if (this.mDataItemName != newName)
            {
                this.mDataItemName = newName;
                this.OnPropertyChanged("Name");
                this.mbNameHasChanged = true;
            }
        }

        internal void ItemChanged()
        {
            // A null property name, by the INotifyPropertyChanged convention, reports that every
            // property may have changed.
            this.OnPropertyChanged(null);
        }

        /// <summary>
        /// None of these constructors attaches a reactor. RemoveObjectReactor detaches one if
        /// present and clears this field.
        /// </summary>
        private unsafe GcDiObjectReactor* mpReactor;

        protected object mWrapper;

        private string mDataItemName;

        private object mValue;

        private int mObjectIdAsFastInt;

        private bool mbNameHasChanged;
    }
}
