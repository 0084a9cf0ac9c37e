/*
 * DataItem presents either a database object, a subentity or a plain name/value pair to
 * component-model consumers, such as property grids and bindings, and describes it by the runtime
 * type of the wrapped object. For path-based items the wrapped object is resolved lazily through
 * DetermineWrapper on first read of Wrapper. ObjectType, the ICustomTypeDescriptor methods and the
 * cached property collection are all derived from that object. The Flags value picks the mode:
 * name-cached items keep their own name and value and compare by them, while other items compare
 * by path and read Name from the wrapped object's properties. Change notifications go through
 * raise_PropertyChanged, and Dispose raises DisposingEvent before freeing the native reactor and
 * clearing the item's fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
    /// <summary>
    /// The ICustomTypeDescriptor members report metadata for the wrapped object's type (ObjectType)
    /// rather than for DataItem, except GetComponentName, which describes this instance.
    /// </summary>
    public class DataItem : ICustomTypeDescriptor, INotifyPropertyChanged, IDataItem, INamedValue, IInvalidateProperty, IDisposable
    {
        /// <summary>
        /// Most checks compare mFlags with ==, so a value holding both bits counts as not
        /// name-cached and still reports ExecuteCommand as true.
        /// </summary>
        [System.Flags]
        public enum Flags : int
        {
            UseCommands = 1,
            NameCached = 2
        }
        /// <summary>
        /// Starts empty and adds a wrapped descriptor only when Find asks for it, so enumerating it
        /// yields just the properties already looked up.
        /// </summary>
        [DefaultMember("Item")]
        public class PropertyDescriptorCollection : System.ComponentModel.PropertyDescriptorCollection
        {
            /// <summary>
            /// Full descriptor set reflected from the wrapped type, used as the source for Find's
            /// lazy wrapping.
            /// </summary>
            private System.ComponentModel.PropertyDescriptorCollection mProperties;

            public PropertyDescriptorCollection(Type type)
                : base(null)
            {
                mProperties = System.ComponentModel.TypeDescriptor.GetProperties(type);
                GC.KeepAlive(this);
            }

            /// <summary>
            /// First Find("Name") misses the base collection, finds Name in mProperties, wraps it
            /// in DataItemPropertyDescriptor and adds it. A second call then returns that same
            /// wrapped descriptor from the base collection.
            /// </summary>
            public override System.ComponentModel.PropertyDescriptor Find(string name, bool ignoreCase)
            {
                System.ComponentModel.PropertyDescriptor prop = base.Find(name, ignoreCase);
                if (prop == null)
                {
                    prop = mProperties.Find(name, ignoreCase);
                    // The type has no such property, so null is returned and nothing is added.
                    if (prop == null)
                    {
                        GC.KeepAlive(this);
                        return prop;
                    }
                    prop = new DataItemPropertyDescriptor(prop);
                    Add(prop);
                }
                return prop;
            }
        }

        /// <summary>
        /// Path-based item with a known display name. The wrapper is resolved later, on first use
        /// of Wrapper.
        /// </summary>
        public DataItem(FullSubentityPath objId, string name, Flags flags)
        {
            mFullSubentPath = objId;
            mDataItemName = name;
            mFlags = flags;
            // The native reactor pointer starts null so that ReleaseResources frees only a pointer
            // that has actually been set.
            unsafe
            {
                mpReactor = (GcDiObjectReactor*)0;
            }
        }

        /// <summary>
        /// A wrapper supplied here is kept as is, so Wrapper does not call DetermineWrapper unless
        /// this value is null.
        /// </summary>
        public DataItem(FullSubentityPath objId, ISubObject subObj, Flags flags)
        {
            mFullSubentPath = objId;
            mWrapper = subObj;
            mFlags = flags;
            unsafe
            {
                mpReactor = (GcDiObjectReactor*)0;
            }
        }

        public DataItem(FullSubentityPath objId, object wrapper, Flags flags)
        {
            mFullSubentPath = objId;
            mWrapper = wrapper;
            mFlags = flags;
            unsafe
            {
                mpReactor = (GcDiObjectReactor*)0;
            }
        }

        /// <summary>
        /// Path-only item. Both its name and its wrapper are derived on demand from the path.
        /// </summary>
        public DataItem(FullSubentityPath objId, Flags flags)
        {
            mFullSubentPath = objId;
            mFlags = flags;
            unsafe
            {
                mpReactor = (GcDiObjectReactor*)0;
            }
        }

        /// <summary>
        /// Loose name/value item with a Null path. Being name-cached, it never resolves a wrapper,
        /// and Value returns exactly the object passed in.
        /// </summary>
        public DataItem(string name, object value)
        {
            mFullSubentPath = FullSubentityPath.Null;
            mDataItemName = name;
            mWrapper = value;
            mFlags = Flags.NameCached;
            unsafe
            {
                mpReactor = (GcDiObjectReactor*)0;
            }
        }

        /// <summary>
        /// Resolves once and then caches. If DetermineWrapper yields null, the next read tries
        /// again, and name-cached items always return the stored value.
        /// </summary>
        internal virtual object Wrapper
        {
            get
            {
                if (mFlags != Flags.NameCached &&
                    mWrapper == null)
                {
                    mWrapper = DetermineWrapper(mFullSubentPath);
                }
                // Keeps this instance reachable until the cached field has been read, so it cannot
                // be collected mid-call while it owns native state.
                GC.KeepAlive(this);
                return mWrapper;
            }
        }

        /// <summary>
        /// Setting true leaves only NameCached, and setting false leaves only UseCommands, so
        /// either assignment replaces all other bits.
        /// </summary>
        internal bool NameCached
        {
            get
            {
                return mFlags == Flags.NameCached;
            }
            set
            {
                if (value == true)
                {
                    mFlags = Flags.NameCached;
                }
                else
                {
                    mFlags = Flags.UseCommands;
                }
            }
        }

        internal bool LooseItem
        {
            set
            {
                // Assigning this property always throws, so nothing can switch an item into this
                // mode.
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Cached after the first non-null result. It stays null while no wrapper exists, for
        /// example a name/value item whose value is null.
        /// </summary>
        internal Type ObjectType
        {
            get
            {
                if (mObjectType == null && Wrapper != null)
                {
                    mObjectType = Wrapper.GetType();
                }
                GC.KeepAlive(this);
                return mObjectType;
            }
        }

        public virtual System.ComponentModel.AttributeCollection GetAttributes()
        {
            System.ComponentModel.AttributeCollection atts = System.ComponentModel.TypeDescriptor.GetAttributes(ObjectType);
            GC.KeepAlive(this);
            return atts;
        }

        public virtual string GetClassName()
        {
            string name = System.ComponentModel.TypeDescriptor.GetClassName(ObjectType);
            GC.KeepAlive(this);
            return name;
        }

        public virtual string GetComponentName()
        {
            return System.ComponentModel.TypeDescriptor.GetComponentName(this);
        }

        public virtual System.ComponentModel.TypeConverter GetConverter()
        {
            System.ComponentModel.TypeConverter conv = System.ComponentModel.TypeDescriptor.GetConverter(ObjectType);
            GC.KeepAlive(this);
            return conv;
        }

        public virtual System.ComponentModel.EventDescriptor GetDefaultEvent()
        {
            System.ComponentModel.EventDescriptor evt = System.ComponentModel.TypeDescriptor.GetDefaultEvent(ObjectType);
            GC.KeepAlive(this);
            return evt;
        }

        public virtual System.ComponentModel.PropertyDescriptor GetDefaultProperty()
        {
            System.ComponentModel.PropertyDescriptor prop = System.ComponentModel.TypeDescriptor.GetDefaultProperty(ObjectType);
            GC.KeepAlive(this);
            return prop;
        }

        public virtual object GetEditor(Type type)
        {
            object editor = System.ComponentModel.TypeDescriptor.GetEditor(ObjectType, type);
            GC.KeepAlive(this);
            return editor;
        }

        public virtual System.ComponentModel.EventDescriptorCollection GetEvents(Attribute[] attrs)
        {
            System.ComponentModel.EventDescriptorCollection events = System.ComponentModel.TypeDescriptor.GetEvents(ObjectType, attrs);
            GC.KeepAlive(this);
            return events;
        }

        public virtual System.ComponentModel.EventDescriptorCollection GetEvents()
        {
            System.ComponentModel.EventDescriptorCollection events = System.ComponentModel.TypeDescriptor.GetEvents(ObjectType);
            GC.KeepAlive(this);
            return events;
        }

        /// <summary>
        /// The attribute filter is ignored. The collection is built on the first call from
        /// ObjectType at that moment, and both overloads then return that same instance.
        /// </summary>
        public virtual System.ComponentModel.PropertyDescriptorCollection GetProperties(Attribute[] attrs)
        {
            PropertyDescriptorCollection properties = mProperties;
            if (properties != null)
            {
                return properties;
            }
            properties = new PropertyDescriptorCollection(ObjectType);
            mProperties = properties;
            return properties;
        }

        public virtual System.ComponentModel.PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Descriptors receive the DataItem itself as the component, which is why IsByBlock and
        /// Name call GetValue(this).
        /// </summary>
        public virtual object GetPropertyOwner(System.ComponentModel.PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Unlike most flag checks, this tests the bit, so it is true whenever UseCommands is set.
        /// </summary>
        public virtual bool ExecuteCommand
        {
            get
            {
                return (mFlags & Flags.UseCommands) != 0;
            }
        }

        /// <summary>
        /// Always returns false here. Callers get true only from an override that handles the
        /// property.
        /// </summary>
        public virtual bool ExecutePropertyCommand(string sPropertyName, object value)
        {
            return false;
        }

        /// <summary>
        /// Opens the item's object in the given mode; the transaction closes it on Commit and
        /// cancels the changes when it is disposed without a commit.
        /// </summary>
        public virtual IDataItemTransaction StartTransaction(OpenMode mode)
        {
            // ObjectId throws for subentity items, so a transaction can only start on whole
            // objects. A null result from OpenDbObject makes this method return null.
            DBObject dbObject = Solvania.Renvevel.Internal.Utils.OpenDbObject(this.ObjectId, mode, false);
            GC.KeepAlive(this);
            return dbObject == null ? null : new DataItemTransaction(dbObject, this.Wrapper);
        }

        /// <summary>
        /// Returns the first id of the path, or ObjectId.Null when the path has no id array.
        /// </summary>
        public virtual ObjectId ObjectId
        {
            get
            {
                if (IsSubentity)
                {
                    throw new InvalidOperationException();
                }
                if (mFullSubentPath.GetObjectIds() == null)
                {
                    GC.KeepAlive(this);
                    return ObjectId.Null;
                }
                ObjectId retObjectId = mFullSubentPath.GetObjectIds()[0];
                GC.KeepAlive(this);
                return retObjectId;
            }
        }

        public bool IsSubentity
        {
            get
            {
                // An item is a subentity exactly when its path carries a non-Null subentity id.
                bool isSubent = ((mFullSubentPath.SubentId != SubentityId.Null) == true);
                GC.KeepAlive(this);
                return isSubent;
            }
        }

        /// <summary>
        /// Prefers an IsByBlock property of the wrapped type, matched ignoring case. Otherwise it
        /// compares Name with the reserved ByBlock string, also ignoring case.
        /// </summary>
        public bool IsByBlock
        {
            get
            {
                if (GetProperties() != null)
                {
                    System.ComponentModel.PropertyDescriptor prop = GetProperties().Find("IsByBlock", true);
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
                if (GetProperties() != null)
                {
                    System.ComponentModel.PropertyDescriptor prop = GetProperties().Find("IsByLayer", true);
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
        /// Non-name-cached items without a stored name read the Name property on every access, and
        /// the result is not cached. Name-cached items return the stored name even when it is null
        /// or empty.
        /// </summary>
        public virtual string Name
        {
            get
            {
                if (mFlags != Flags.NameCached && string.IsNullOrEmpty(mDataItemName))
                {
                    if (null != GetProperties())
                    {
                        System.ComponentModel.PropertyDescriptor prop = GetProperties().Find("Name", true);
                        if (null != prop)
                        {
                            GC.KeepAlive(this);
                            return prop.GetValue(this) as string;
                        }
                    }
                    return null;
                }
                return mDataItemName;
            }
        }

        /// <summary>
        /// Orders names as follows: null gives -1, ByLayer gives 1, ByBlock gives 2, Default gives
        /// 3 and anything else gives 4, all compared ignoring case. For example, a name equal to
        /// the ByBlock reserved string in lower case yields 2.
        /// </summary>
        public int SortOrder
        {
            get
            {
                string devStyle = this.Name;
                if (devStyle == null)
                {
                    GC.KeepAlive(this);
                    return -1;
                }
                if (String.Compare(devStyle, ByLayer, true) == 0)
                {
                    GC.KeepAlive(this);
                    return 1;
                }
                if (String.Compare(devStyle, ByBlock, true) == 0)
                {
                    GC.KeepAlive(this);
                    return 2;
                }
                int nValue = String.Compare(devStyle, Default, true) != 0 ? 4 : 3;
                GC.KeepAlive(this);
                return nValue;
            }
        }

        /// <summary>
        /// Same object as Wrapper, so reading Value on a path-based item can trigger the lazy open
        /// in DetermineWrapper.
        /// </summary>
        public virtual object Value
        {
            get
            {
                return Wrapper;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                mPropertyChangedEventHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine((Delegate)mPropertyChangedEventHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
            remove
            {
                mPropertyChangedEventHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove((Delegate)mPropertyChangedEventHandler, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The handler is copied to a local first, so a remove between the null check and the call
        /// cannot leave a null delegate to invoke. The sender is passed through unchanged.
        /// </summary>
        [SpecialName]
        public virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs value)
        {
            PropertyChangedEventHandler prop = mPropertyChangedEventHandler;
            if (prop != null)
            {
                prop(sender, value);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the wrapped object's type name, or null when no wrapper can be resolved.
        /// </summary>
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

        /// <summary>
        /// Shares raise_PropertyChanged with OnPropertyChanged, with this item as the sender.
        /// </summary>
        public virtual void InvalidateProperty(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The pointer is nulled after delete, so a second call does not free it again. Path,
        /// wrapper and name are cleared, but the cached ObjectType and property collection stay.
        /// </summary>
        private void ReleaseResources()
        {
            unsafe
            {
                GcDiObjectReactor* objectReactor = mpReactor;
                if (objectReactor != null)
                {
                    Module1.delete((void*)objectReactor);
                    mpReactor = (GcDiObjectReactor*)0;
                }
            }
            mFullSubentPath = FullSubentityPath.Null;
            mWrapper = null;
            mDataItemName = null;
        }

        /// <summary>
        /// Listeners run before ReleaseResources, so they still see the path, wrapper and name.
        /// They receive null event arguments.
        /// </summary>
        private void DisposeExplicit()
        {
            if (mDisposingEvent != null)
            {
                mDisposingEvent(this, null);
            }
            ReleaseResources();
        }

        internal event DisposingEventHandler DisposingEvent
        {
            add
            {
                mDisposingEvent = (DisposingEventHandler)Delegate.Combine((Delegate)mDisposingEvent, (Delegate)value);
                GC.KeepAlive(this);
            }
            remove
            {
                mDisposingEvent = (DisposingEventHandler)Delegate.Remove((Delegate)mDisposingEvent, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This item's own flags choose the comparison, so a name-cached item and a path-based item
        /// can disagree about each other.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            if (mFlags == Flags.NameCached)
            {
                return ComparedAsNamedValue(obj);
            }
            else
            {
                return ComparedAsDbObject(obj);
            }
        }


        /// <summary>
        /// Accepts a bare ObjectId, a FullSubentityPath or a non-name-cached DataItem, and anything
        /// else is unequal. For example, an item with path [id] and a Null subentity equals the
        /// boxed id itself.
        /// </summary>
        private bool ComparedAsDbObject(object obj)
        {
            FullSubentityPath objId = FullSubentityPath.Null;
            DataItem dItem;

            if (obj is ObjectId)
            {
                objId = new FullSubentityPath(new ObjectId[] { (ObjectId)obj }, SubentityId.Null);
            }
            else if (obj is FullSubentityPath)
            {
                objId = (FullSubentityPath)obj;
            }
            else
            {
                dItem = obj as DataItem;
                if (dItem == null || dItem.mFlags == Flags.NameCached)
                {
                    GC.KeepAlive(this);
                    return false;
                }
                objId = dItem.mFullSubentPath;
            }
            bool bRet = mFullSubentPath == objId;
            GC.KeepAlive(this);
            return bRet;
        }

        /// <summary>
        /// Both items must be name-cached, with Values equal by object.Equals and names equal by
        /// String.Equals, which is case-sensitive unlike the ByLayer checks.
        /// </summary>
        private bool ComparedAsNamedValue(object obj)
        {
            DataItem dItem = obj as DataItem;
            int nRet = dItem != null && dItem.mFlags == Flags.NameCached && object.Equals(dItem.Value, this.Value) && String.Equals(dItem.Name, Name) ? 1 : 0;
            GC.KeepAlive(this);
            return nRet != 0;
        }

        private Flags mFlags;

        private object mWrapper;

        private string mDataItemName;

        private FullSubentityPath mFullSubentPath;

        private Type mObjectType;

        /// <summary>
        /// Created by the first GetProperties call and reused afterwards.
        /// </summary>
        private PropertyDescriptorCollection mProperties;

        private PropertyChangedEventHandler mPropertyChangedEventHandler;

        private DisposingEventHandler mDisposingEvent;

        /// <summary>
        /// The wrapper is resolved eagerly only to look up a factory by its exact runtime type,
        /// with no base-type search. Without a match, a plain UseCommands item is built, and it
        /// resolves its wrapper again on demand. The argument must be a boxed ObjectId or the
        /// unboxing cast throws.
        /// </summary>
        internal static DataItem CreateDataItem(ValueType id)
        {
            FullSubentityPath fullsubentPath = new FullSubentityPath(new ObjectId[]{(ObjectId)id},
                                                                     SubentityId.Null);
            object wrapper = DetermineWrapper(fullsubentPath);
            if (wrapper != null)
            {
                Type type = wrapper.GetType();
                DataItemFactoryMethod dataItemFactoryMethod = null;

                if (mFactoryMethods != null)
                {
                    if (mFactoryMethods.TryGetValue(type, out dataItemFactoryMethod))
                    {
                        return dataItemFactoryMethod(fullsubentPath, wrapper);
                    }
                }
            }

            return new DataItem(new FullSubentityPath(new ObjectId[]{(ObjectId)id},
                                                      SubentityId.Null),
                                Flags.UseCommands);
        }

        /// <summary>
        /// Null arguments are ignored, and the first method registered for a type wins, so later
        /// registrations for the same type have no effect.
        /// </summary>
        internal static void RegisterFactoryMethod(Type type, DataItemFactoryMethod method)
        {
            if (type != null && method != null) {
                if (mFactoryMethods == null)
                {
                    mFactoryMethods = new Dictionary<System.Type, DataItemFactoryMethod>();
                }
                if (!mFactoryMethods.ContainsKey(type))
                {
                    mFactoryMethods.Add(type, method);
                }
            }
        }

        internal void OnPropertyChanged(string info)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// A changed name is stored and reported as "Name". An unchanged name raises a notification
        /// with a null property name, which by convention means all properties changed.
        /// </summary>
        internal void ItemChanged(string newName)
        {
            if (this.mDataItemName != newName)
            {
                this.mDataItemName = newName;
                string text = "Name";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
            else
            {
                raise_PropertyChanged(this, new PropertyChangedEventArgs(null));
            }
        }

        internal void ItemChanged()
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(null));
        }

        /// <summary>
        /// A whole-object path opens its first id for read and closes it at once, returning the
        /// closed object. A path with a subentity id is built through SubEntity.Create.
        /// </summary>
        private static System.IDisposable DetermineWrapper(FullSubentityPath id)
        {
            if (id.SubentId == SubentityId.Null)
            {
                DBObject dbObj = id.GetObjectIds()[0].Open(OpenMode.ForRead, true, true);
                dbObj.Close();
                return dbObj;
            }
            else
            {
                return SubEntity.Create(id);
            }
        }
        /// <summary>
        /// Fetched from native code on first use and then cached in a static field shared by all
        /// items.
        /// </summary>
        private static unsafe string ByLayer
        {
            get
            {
                if (msByLayer == null)
                {
                    msByLayer = new String(Module1.gcdbGetReservedString(GcDb.reservedStringEnumType.RESERVED_BYLAYER_enum, true));
                }
                return msByLayer;
            }
        }

        private static string msByLayer = null;

        private static unsafe string ByBlock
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

        private static unsafe string Default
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

        /// <summary>
        /// Native reactor owned by this item and freed only by ReleaseResources.
        /// </summary>
        private unsafe GcDiObjectReactor* mpReactor;

        /// <summary>
        /// Only explicit disposal raises DisposingEvent, while the other path just releases
        /// resources.
        /// </summary>
        protected virtual void Dispose(bool explicitDisposing)
        {
            if (explicitDisposing)
            {
                DisposeExplicit();
                return;
            }
            ReleaseResources();
        }
        /// <summary>
        /// Finalization is suppressed because Dispose(true) has already released the native
        /// reactor.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Static registry shared by all items, keyed by exact wrapper type and created on the
        /// first registration.
        /// </summary>
        private static Dictionary<System.Type, DataItemFactoryMethod> mFactoryMethods = null;
    }
}
