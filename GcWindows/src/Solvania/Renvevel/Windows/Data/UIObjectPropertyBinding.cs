/*
 * Lets XAML bind to the properties that all objects in a selection share, and adapts such values
 * to colours and strings. Selection builds one CommonProperties over its own items on first
 * request; that descriptor's collection creates a CommonProperty for a name the first time it is
 * looked up. A CommonProperty reads every object and yields the value only when all agree, caching
 * non-null results; any PropertyChanged from an object flushes every cache and re-raises one
 * notice per property name. TrueValues wraps a value source and converts its Value to and from
 * Color or string through TypeConverters, with "." mapped to HATCH keywords. UIFontInfo describes
 * the fonts the host reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;



namespace Solvania.Renvevel.Windows.Data
{
    // This class is used internally by CommonProperty
    // to expose a source in a binding-compatible way:
    // it adds properties like the AcadColor or the
    // StringValue that convert the source's value.
    public class TrueValues : INotifyPropertyChanged    
    {
        /// <summary>
        /// The adapted value; every getter and setter below reads or writes its Value, so
        /// conversions always reflect the current source.
        /// </summary>
        private ITrueValueAble mSource;
        /// <summary>
        /// Cached runtime type of the source value, filled lazily by SourceType and cleared on each
        /// observed change.
        /// </summary>
        private Type mSourceType;
        /// <summary>
        /// Property name filter for change events; null or empty lets every change through.
        /// </summary>
        private string mObservedProperty;

        /// <summary>
        /// Listens to the source itself, but only if it raises PropertyChanged; otherwise this
        /// wrapper never re-notifies its binders.
        /// </summary>
        internal TrueValues(ITrueValueAble source)
        {
	        mSource = source;

            mSourceType = null;
	        INotifyPropertyChanged sourceChanged = mSource as INotifyPropertyChanged;
	        if (sourceChanged != null)
	        {
		        sourceChanged.PropertyChanged += OnSourcePropertyChanged;
	        }
        }

        /// <summary>
        /// Listens to a separate component instead of the source, reacting only to changes of
        /// observedProperty; a null component means no notices are ever raised.
        /// </summary>
        internal TrueValues(ITrueValueAble source, 
            INotifyPropertyChanged observedComponent, 
            string observedProperty)
        {
	        mSource = source;

            mSourceType = null;
	        mObservedProperty = observedProperty;
	        if (observedComponent != null)
	        {
		        observedComponent.PropertyChanged += OnSourcePropertyChanged;
	        }
        }

        /// <summary>
        /// Tries three routes in order: the value already is a Color, Color's converter accepts the
        /// source type, or the source type's converter produces a Color. The first that applies
        /// wins.
        /// </summary>
        private Color GetAcadColor()
        {
	        object value = mSource.Value;
	        if (value == null)
		        return null;

	        if (SourceType == typeof(Color))
		        return mSource.Value as Color;

	        TypeConverter cvtAc  = TypeDescriptor.GetConverter(typeof(Color));
	        if (cvtAc != null)
	        {
		        if (cvtAc.CanConvertFrom(SourceType))
                {
			        return cvtAc.ConvertFrom(value) as Color; 
                }
	        }

	        TypeConverter cvtSource = TypeDescriptor.GetConverter(SourceType);
	        if (cvtSource != null)
	        {
		        if (cvtSource.CanConvertTo(typeof(Color)))
                {
			        return cvtSource.ConvertTo(value, typeof(Color)) as Color;
                }
	        }
	        // Null here means either no source value or no converter in either direction.
	        return null;
        }

        /// <summary>
        /// Same three-step route as GetAcadColor, aimed at string. For an int 5, the string
        /// converter cannot convert from int, so the int converter's ConvertTo yields "5".
        /// </summary>
        private string GetStringValue()
        {
	        object value = mSource.Value;
	        if (value == null)
		        return null;

	        if (SourceType == typeof(string))
		        return mSource.Value as string;

	        TypeConverter cvtString  = TypeDescriptor.GetConverter(typeof(string));
	        if (cvtString != null)
	        {
		        if (cvtString.CanConvertFrom(SourceType))
			        return cvtString.ConvertFrom(value) as string; 
	        }

	        TypeConverter cvtSource = TypeDescriptor.GetConverter(SourceType);
	        if (cvtSource != null)
	        {
		        if (cvtSource.CanConvertTo(typeof(string)))
			        return cvtSource.ConvertTo(value, typeof(string)) as string;
	        }
	        // Null means either no source value or no converter route to string.
	        return null;
        }

        /// <summary>
        /// Writes a Color back in the source's own type, trying Color's converter first and then
        /// the source type's converter; if neither applies the source is left unchanged.
        /// </summary>
        private void SetAcadColor(Color value)
        {
            // The guard compares with the raw source value, so for a non-Color source an
            // equivalent colour still goes through conversion and is written again.
            if (!Object.Equals(value, mSource.Value))
            {
                // Null is written straight through, clearing the source regardless of its type.
                if (value == null)
                {
                    mSource.Value = null;
                    return;
                }

                if (SourceType == typeof(Color))
                    mSource.Value = value;
                else if (SourceType != null)
                {
                    TypeConverter cvtAc = TypeDescriptor.GetConverter(typeof(Color));
                    if (cvtAc != null)
                    {
                        if (cvtAc.CanConvertTo(SourceType))
                        {
                            mSource.Value = cvtAc.ConvertTo(value, SourceType);
                            return;
                        }
                    }

                    TypeConverter cvtSource = TypeDescriptor.GetConverter(SourceType);
                    if (cvtSource != null)
                    {
                        if (cvtSource.CanConvertFrom(typeof(Color)))
                        {
                            mSource.Value = cvtSource.ConvertFrom(value);
                            return;
                        }
                    }
                }
                else 
                    mSource.Value = value;
            }
        }

        /// <summary>
        /// Mirrors SetAcadColor for strings. With an int source, setting "7" skips the string
        /// converter (it cannot convert to int), then the int converter's ConvertFrom stores 7; an
        /// unparsable string makes ConvertFrom throw.
        /// </summary>
        private void SetStringValue(string value)
        {
            if (!Object.Equals(value, mSource.Value))
            {
                if (value == null)
                {
                    mSource.Value = null;
                    return;
                }

                if (SourceType == typeof(string))
                    mSource.Value = value;
                else if (SourceType != null)
                {
                    TypeConverter cvtString = TypeDescriptor.GetConverter(typeof(string));
                    if (cvtString != null)
                    {
                        if (cvtString.CanConvertTo(SourceType))
                        {
                            mSource.Value = cvtString.ConvertTo(value, SourceType);
                            return;
                        }
                    }

                    TypeConverter cvtSource = TypeDescriptor.GetConverter(SourceType);
                    if (cvtSource != null)
                    {
                        if (cvtSource.CanConvertFrom(typeof(string)))
                        {
                            mSource.Value = cvtSource.ConvertFrom(value);
                            return;
                        }
                    }
                }
                else
                    mSource.Value = value;
            }
        }

    // INotifyPropertyChanged Members

	    public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The sender is forwarded unchanged, so callers decide whose name appears on the event.
        /// </summary>
        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        { 
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }

        /// <summary>
        /// Raises a change with this wrapper as the sender.
        /// </summary>
        private void Notify(string propName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// With filter "Color", an event for "Layer" is ignored, while an event for "Color", null
        /// args, or an empty filter refreshes every derived property.
        /// </summary>
        private void OnSourcePropertyChanged(
            object sender, PropertyChangedEventArgs e)
        {
	        if 
		        (e == null
            || String.IsNullOrEmpty(mObservedProperty)
		        || e.PropertyName == mObservedProperty)
	        {
		        // The new value may be of another type, so the type is dropped and recomputed by
		        // SourceType on next access.
		        mSourceType = null; // for different values of the source.
                OnPropertyChanged(this, new PropertyChangedEventArgs("AcadColor"));
                OnPropertyChanged(this, new PropertyChangedEventArgs("StringValue"));
                OnPropertyChanged(this, new PropertyChangedEventArgs("HPCOLOR"));
                OnPropertyChanged(this, new PropertyChangedEventArgs("HPBACKGROUNDCOLOR"));
            }
        }

        // The type of objects observed
        private Type SourceType
        {
	        // Caches the type of the first non-null value; while the source is null it returns
	        // null and retries on every call.
	        get
	        {
		        if (mSourceType == null && mSource.Value != null)
		        {
			        mSourceType = mSource.Value.GetType();
		        }
		        return mSourceType;
	        }
        }

    #region Properties

    // COLOR behavior in HATCH.

        // The special value is ".".
        public string HPBACKGROUNDCOLOR
        {
            // The source stores "." for this setting; binders see "None" instead, and any other
            // string passes through.
            get
            {
                var value = this.GetStringValue();
                if (value == ".")
                    value = "None";
	            return value;
            }
	        // Reverses the getter's mapping: "None" is written to the source as ".".
	        set
	        {
                if (value == "None")
                    value = ".";
                this.SetStringValue(value);
	        }
        }

        // The special value is "."
        public string HPCOLOR
        {
            // Maps the source's "." to "UseCurrent" for display; other values pass through.
            get
            {
            var value = this.GetStringValue();
            if (value == ".")
                value = "UseCurrent";
	            return value;
            }
	        // "UseCurrent" from the UI is stored back as ".".
	        set
	        {
                if (value == "UseCurrent")
                    value = ".";
                this.SetStringValue(value);
	        }
        }

        public string StringValue
        {
	        get
	        {
		        return this.GetStringValue();
	        }
            set
            {
                this.SetStringValue(value);
            }
        }

        public Color AcadColor
        {
	        get
	        {
		        return this.GetAcadColor();
	        }
            set
            {
                this.SetAcadColor(value);
            }
        }

    #endregion

    }



    /// <summary>
    /// Exposes the properties common to a set of objects
    /// so that they can be bound using XAML.
    /// </summary>
    public class CommonProperties : ICustomTypeDescriptor, INotifyPropertyChanged, ILookup<CommonProperty>, IDisposable
    {
		/// <summary>
		/// Starts empty and grows as names are looked up; see the nested collection below.
		/// </summary>
		private PropertyDescriptorCollection mProperties;

		/// <summary>
		/// The objects are subscribed once, here; the explicit cast in the foreach throws
		/// InvalidCastException if an object does not raise PropertyChanged.
		/// </summary>
		internal CommonProperties(IEnumerable<ICustomTypeDescriptor> objects)
		{
			mProperties = new PropertyDescriptorCollection(this, objects);
			foreach (INotifyPropertyChanged item in mProperties.Objects)
			{
				item.PropertyChanged += OnPropertyChanged;
			}
		}

		/// <summary>
		/// Stops at the first name with a common property; an empty array gives false. Each lookup
		/// may create and add a descriptor as a side effect.
		/// </summary>
		public bool ContainsAny(params string[] properties)
		{
			for (int i = 0; i < properties.Length; i++)
			{
				string property = properties[i];
				if (this[property] != null)
					return true;
			}
			return false;
		}
		#region ICustomTypeDescriptor Members

		/// <summary>
		/// Only the property members are implemented; the other ICustomTypeDescriptor members throw
		/// through these internal virtual hooks.
		/// </summary>
		internal virtual AttributeCollection GetAttributes()
		{
                throw new NotSupportedException();
		}

		/// <summary>
		/// Each explicit interface member forwards to an internal virtual hook so a derived class
		/// can replace it.
		/// </summary>
		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			return GetAttributes();
		}

		internal virtual String ICTD_ICTD_GetClassName()
		{
                throw new NotSupportedException();
		}

		String ICustomTypeDescriptor.GetClassName()
		{
			return ICTD_ICTD_GetClassName();
		}

		internal virtual String ICTD_GetComponentName()
		{
                throw new  NotSupportedException();
		}

		String ICustomTypeDescriptor.GetComponentName()
		{
			return ICTD_GetComponentName();
		}

		internal virtual TypeConverter ICTD_GetConverter()
		{
                throw new NotSupportedException();
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return ICTD_GetConverter();
		}

		internal virtual EventDescriptor ICTD_GetDefaultEvent()
		{
                throw new NotSupportedException();
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return ICTD_GetDefaultEvent();
		}

		internal virtual PropertyDescriptor ICTD_GetDefaultProperty()
		{
                throw new NotSupportedException();
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			return ICTD_GetDefaultProperty();
		}

		internal virtual object ICTD_GetEditor(Type arg0)
		{
                throw new NotSupportedException();
		}

		object ICustomTypeDescriptor.GetEditor(Type arg0)
		{
			return ICTD_GetEditor(arg0);
		}

		internal virtual EventDescriptorCollection ICTD_GetEvents(Attribute[] arg0)
		{
                throw new NotSupportedException();
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] arg0)
		{
			return ICTD_GetEvents(arg0);
		}

		internal virtual EventDescriptorCollection ICTD_GetEvents()
		{
                throw new NotSupportedException();
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return ICTD_GetEvents();
		}

		/// <summary>
		/// The attribute filter is ignored; both overloads hand out the same lazily filled
		/// collection.
		/// </summary>
		internal virtual System.ComponentModel.PropertyDescriptorCollection ICTD_GetProperties(Attribute[] arg0)
		{
			return mProperties;
		}

		System.ComponentModel.PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] arg0)
		{
			return ICTD_GetProperties(arg0);
		}

		internal virtual System.ComponentModel.PropertyDescriptorCollection ICTD_GetProperties()
		{
			return mProperties;
		}

		System.ComponentModel.PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return ICTD_GetProperties();
		}

		internal virtual object ICTD_GetPropertyOwner(PropertyDescriptor arg0)
		{
                throw new NotSupportedException();
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor arg0)
		{
			return ICTD_GetPropertyOwner(arg0);
		}

		#endregion

		#region INotifyPropertyChanged Members

        /// <summary>
        /// Backing delegate for PropertyChanged, combined and split by hand in the accessors.
        /// </summary>
        private PropertyChangedEventHandler mPropertyChangedEventHandler;

        /// <summary>
        /// Raised when a property value changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
           // Synchronized locks the instance, so concurrent add and remove calls cannot lose each
           // other's handler.
           [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(
                    mPropertyChangedEventHandler, value);
            }
           [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(
                    mPropertyChangedEventHandler, value);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        protected virtual void RaisePropertyChanged(
            object value0, PropertyChangedEventArgs value1)
        {
            if (mPropertyChangedEventHandler != null)
                mPropertyChangedEventHandler(value0, value1);
        }

		/// <summary>
		/// Handler attached to every object: any change of any object flushes the cache of every
		/// property created so far and raises one notice per property name.
		/// </summary>
		internal void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			foreach (CommonProperty cp in mProperties)
			{
				// InvalidateCache the old values
				cp.InvalidateCache();

				// Notify observers of fake-property-changed
				RaisePropertyChanged(this, new PropertyChangedEventArgs(cp.Name));
			}
		}

		/// <summary>
		/// Flushes and re-announces a single property.
		/// </summary>
		internal void OnPropertyChanged(CommonProperty cp)
		{
			// Flush the cache.
			cp.InvalidateCache();
			// Notify observers of fake-property-changed
			RaisePropertyChanged(this, new PropertyChangedEventArgs(cp.Name));
		}

		/// <summary>
		/// Gets the common property with the given name.
		/// </summary>
		public virtual CommonProperty this[string key]
		{
			// The base indexer goes through Find, so an unknown name creates the property on
			// demand; null comes back when no common property exists.
			get
			{
				return (CommonProperty)mProperties[key];
			}
		}

		#endregion

		#region CommonProperties Implementation

		/// <summary>
		/// Flushes every cache without raising notices, so the next reads go back to the objects.
		/// </summary>
		void PreviewEnded(object sender, LivePreviewEventArgs e)
		{
			// Invalidate the cache.

			foreach (CommonProperty cp in mProperties)
			{
				cp.InvalidateCache();
			}
		}

		#endregion

		#region PropertyDescriptors

		/// <summary>
		/// A descriptor collection that creates CommonProperty instances lazily on lookup instead
		/// of listing them up front.
		/// </summary>
		class PropertyDescriptorCollection : System.ComponentModel.PropertyDescriptorCollection
		{
			private CommonProperties m_Commonprops;
			private IEnumerable<ICustomTypeDescriptor> m_objects;
			/// <summary>
			/// Handed to CommonProperty.Create on every creation, so its contents are shared by all
			/// properties made here.
			/// </summary>
			private Dictionary<string, IntPtr> m_Properties;
			/// <summary>
			/// The null array gives an empty but writable collection, which lets Find add to it.
			/// </summary>
			public PropertyDescriptorCollection(CommonProperties commonprops, IEnumerable<ICustomTypeDescriptor> objs)
				: base((PropertyDescriptor[])null)
			{
				this.m_Commonprops = commonprops;
				this.m_objects = objs;
				this.m_Properties = new Dictionary<string, IntPtr>();
			}
			
			/// <summary>
			/// Looks up an existing descriptor first; on a miss it asks CommonProperty.Create and
			/// caches the result, so each name is created at most once.
			/// </summary>
			public override PropertyDescriptor Find(string name, bool ignoreCase)
			{
				PropertyDescriptor flag = base.Find(name, ignoreCase);
				if (flag == null)
				{
					flag = CommonProperty.Create(this.m_Commonprops, this.m_objects, this.m_Properties, name);
					if (flag == null)
					{
						return null;
					}
					this.Add(flag);
					// Looked up again so the returned descriptor follows the base lookup rules,
					// including ignoreCase.
					flag = base.Find(name, ignoreCase);
				}
				return flag;
			}

			/// <summary>
			/// The original object set; used for subscribing and unsubscribing.
			/// </summary>
			public IEnumerable<ICustomTypeDescriptor> Objects
			{
				get
				{
					return this.m_objects;
				}
			}

		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Unsubscribes from every object and disposes every created property; the finalizer path
		/// does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Nothing to be done in the non-deterministic finalization case.
			if (disposing)
			{
				// Detach from the observed objects and release the common properties.
				IEnumerator<ICustomTypeDescriptor> iStore = this.mProperties.Objects.GetEnumerator();

				// A delegate over the same method and target compares equal to the one added in
				// the constructor, so -= removes it.
				PropertyChangedEventHandler handler = this.OnPropertyChanged;
				ICustomTypeDescriptor item;
				if (iStore.MoveNext())
				{
					do
					{
						item = iStore.Current;
						((INotifyPropertyChanged)item).PropertyChanged -= handler;
					}
					while (iStore.MoveNext());
				}
				foreach (CommonProperty cp in this.mProperties)
				{
					if (cp != null)
					{
						cp.Dispose();
					}
				}
				iStore.Dispose();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);

			// Deterministic Finalization called. Skip the next call.
			GC.SuppressFinalize(this);
		}

		#endregion
    }

	/// <summary>
	/// A property shared by a set of objects.
	/// Caches the value read from the objects.
	/// </summary>
	public partial class CommonProperty : PropertyDescriptor, ITrueValueAble, IDisposable
	{
		/// <summary>
		/// Owner notified by DataItemDisposing.
		/// </summary>
		private CommonProperties m_Commonprops;
		/// <summary>
		/// Object and descriptor pairs, one per selected object; when null, values come from
		/// GetPropertyValue instead.
		/// </summary>
		private List<KeyValuePair<object, PropertyDescriptor>> m_pairs;
		private TrueValues mTrueValues;
		/// <summary>
		/// True only after a non-null read; InvalidateCache clears it.
		/// </summary>
		private bool m_valueCached;
		private object mValue;
		/// <summary>
		/// Type cache used by PropertyType only when m_pairs is null.
		/// </summary>
		private Type mType;
		/// <summary>
		/// Native property handle passed by the constructor.
		/// </summary>
		private unsafe GcRxPropertyBase * mpProp;

		/// <summary>
		/// The old value stays in mValue but is ignored until the next read refills it.
		/// </summary>
		internal void InvalidateCache()
		{
			m_valueCached = false;
		}

		/// <summary>
		/// Private; instances come from Create.
		/// </summary>
		private unsafe CommonProperty(CommonProperties commonprops, List<KeyValuePair<object, PropertyDescriptor>> pairs, string propertyName, GcRxPropertyBase * pProp)
			: base(propertyName, (Attribute[])null)
		{
			this.m_Commonprops = commonprops;
			this.m_pairs = pairs;
			this.m_valueCached = false;
			this.mpProp = pProp;
		}

		#region ITrueValueAble Members

		/// <summary>
		/// Created on first use and reused, so binders share one wrapper per property.
		/// </summary>
		public TrueValues TrueValues
		{
			get
			{
				if (null == mTrueValues)
					mTrueValues = new TrueValues(this);
				return mTrueValues;
			}
		}
		
		/// <summary>
		/// Per-component change events are not raised by this descriptor; change notices come
		/// through CommonProperties.
		/// </summary>
		public override bool SupportsChangeEvents
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// With pairs, the first pair's descriptor decides the type; otherwise the current value's
		/// runtime type, cached once non-null.
		/// </summary>
		public override Type PropertyType
		{
			get
			{
				if (m_pairs != null)
				{
					// An empty list makes this index throw ArgumentOutOfRangeException.
					KeyValuePair<object, PropertyDescriptor> pair = m_pairs[0];
					return pair.Value.PropertyType;
				}

				if (null == mType)
				{
					object value = GetValue(null);
					// A null value gives object and is not cached, so the type is tried again on
					// the next call.
					if (null == value)
						return typeof(object);
					mType = value.GetType();
				}

				return mType;
			}
		}

		/// <summary>
		/// Descriptors belong to CommonProperties, which is why GetValue ignores the component
		/// argument.
		/// </summary>
		public override Type ComponentType
		{
			get
			{
				return typeof(CommonProperties);
			}
		}

		/// <summary>
		/// Flushes this property's cache and raises its name through the owner.
		/// </summary>
		private void DataItemDisposing(object sender, EventArgs e)
		{
			m_Commonprops.OnPropertyChanged(this);
		}

		/// <summary>
		/// Reset is not supported: CanResetValue is false and this does nothing.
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

		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Returns the cached value when valid; otherwise reads each pair's descriptor on its own
		/// object and keeps the value only if all match.
		/// </summary>
		public override object GetValue(object component)
		{
			if (m_valueCached) 
			{
				return mValue;
			}
			
			object value = null;
			if (m_pairs != null)
			{
				var vals = m_pairs;
				bool first = true;
				foreach (var item in vals)
				{
					object v = item.Value.GetValue(item.Key);
					if (first)
					{
						first = false;
						value = v;
						continue;
					}

					// Values 1, 1, 2 stop here with null, meaning the objects differ; an empty
					// list also leaves null.
					if (!Object.Equals(value, v))
					{
						value = null;
						break;
					}
				}
			}
			else
			{
				value = GetPropertyValue();
			}

			// Cache value if we have got one
			if (value != null) {
				mValue = value;
				m_valueCached = true;
			}

			return value;
		}
		/// <summary>
		/// Convenience overloads passing a null component, which the getter ignores.
		/// </summary>
		public object GetValue()
		{
			return GetValue(null);
		}

		public void SetValue(object value)
		{
			SetValue(null, value);
		}

		// Explicit interfaces

		object ITrueValueAble.Value
		{
			// Reads and writes go through the cached GetValue and the SetValue override, so
			// TrueValues sees the same cache.
			get
			{
				return GetValue(null);
			}
			set
			{
				SetValue(null, value);
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// No resources are held; both dispose paths do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Nothing to be done in the non-deterministic finalization case.
			if (disposing)
			{
				// Nothing to release.
			}
		}

		public void Dispose()
		{
			this.Dispose(true);

			// Deterministic Finalization called. Skip the next call.
			GC.SuppressFinalize(this);
		}

		#endregion
    }

    // This class is a specialization of a DB-only
    // collection class: Selected objects will always have DBObjects behind
    // them.
    public class DbObjectCollection : DataItemCollection
    {
        /// <summary>
        /// Wraps the native observable collection passed to the base.
        /// </summary>
        internal unsafe DbObjectCollection(GcDiObservableCollection* pImp) : base(pImp) { }

        /// <summary>
        /// Items that GenerateDataItem cannot build are skipped and not added; the rest are marked
        /// not loose and appended.
        /// </summary>
        private protected unsafe override NewDataItem AddItem(GcDiDynamicObject* item)
        {
            var di = GenerateDataItem(item);
            if (di == null) return null;
            di.LooseItem = false;
            mList.Add(di);
            return di;
        }
    }

    // This class has the mechanism to determine the 'CommonProperties'.
    // It can be used as a source for Data Binding.
    /// <summary>
    /// A list of DataItems that represent the current
    /// user selection.
    /// </summary>
    public sealed class Selection : DbObjectCollection
    {
        /// <summary>
        /// Filter that limits the type of objects that end up in the Selection
        /// when it's being gathered.
        /// </summary>
        [Flags]
        public enum NonEditableType
        {
            /// <summary>
            /// Locked objects are not in the selection when gathering.
            /// </summary>
            Locked = 0x01,
            /// <summary>
            /// Frozen objects are not in the selection when gathering.
            /// </summary>
            Frozen = 0x02,
            /// <summary>
            /// Off objects are not in the selection when gathering.
            /// </summary>
            Off = 0x04,
        }

        #region CommonProperties cache

        /// <summary>
        /// Built on first request by the CommonProperties property and reused afterwards.
        /// </summary>
        private CommonProperties m_commonProps = null;

        #endregion

        #region Classname->ClassDisplayName cache

        /// <summary>
        /// Static, so it is shared by every Selection; maps a type name to its class display name.
        /// </summary>
        private static readonly Dictionary<string, string> mTypeNames = new Dictionary<string, string>();

        /// <summary>
        /// Null or empty names are never stored, so they report false.
        /// </summary>
        internal static bool HasTypeName(string type)
        {
            if (String.IsNullOrEmpty(type)) return false;
            string name;
            return mTypeNames.TryGetValue(type, out name);
        }

        /// <summary>
        /// The first name registered for a type wins; later calls for the same key change nothing.
        /// </summary>
        internal static void AddTypeName(string type, string rxClassName)
        {
            if (!String.IsNullOrEmpty(type))
            {
                string name;
                if (!mTypeNames.TryGetValue(type, out name))
                {
                    mTypeNames[type] = rxClassName;
                }
            }
        }

        #endregion


        #region Internal data for commonproperties

        private HashSet<string> m_types;
        /// <summary>
        /// Counter reset to zero by ClearItems.
        /// </summary>
        private int m_inspectedForType = 0;
        /// <summary>
        /// When true, the CommonProperties property returns null.
        /// </summary>
        private bool m_overLimit = false;

        #endregion

        #region IML

        unsafe private IGcDiSelectionItemProvider* mpSelectionItemProvider = null;
        private bool m_useSelectionContext = false;

        #endregion

        #region Overrides

        /// <summary>
        /// Items cannot be removed one by one through this path; clearing or
        /// RemoveNonEditableObjects must be used.
        /// </summary>
        private protected override unsafe NewDataItem RemoveItem(GcDiDynamicObject* item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Disposes each item before emptying the list, nulling slots so no disposed item stays
        /// reachable by index.
        /// </summary>
        private protected override void ClearItems()
        {
            for (int i = 0; i < mList.Count; i++)
            {
                var di = mList[i];
                if (di != null)
                {
                    di.Dispose();
                    mList[i] = null;
                }
            }

            mList.Clear();

            m_inspectedForType = 0;
        }

        #endregion

        #region Other impl

        internal unsafe Selection(GcDiObservableCollection* pImp) : base(pImp) { }

        /// <summary>
        /// True when the selection holds objects and every one is of one of the given types
        /// (compared with the type names, ignoring case).
        /// </summary>
        public bool ContainsOnly(params string[] typeNames)
        {
            // An empty selection or a null list gives false, so true always means at least one
            // item.
            if (Count == 0 || typeNames == null) return false;
            foreach (NewDataItem item in mList)
            {
                // A null item or item without a type gives a null name, which matches only a null
                // entry in typeNames.
                string name = item == null || item.ObjectType == null ? null : item.ObjectType.Name;
                // With names "Line" and "Arc", items of type LINE and Arc pass, while a Circle
                // returns false at once.
                if (Array.FindIndex(typeNames, t => string.Equals(t, name, StringComparison.OrdinalIgnoreCase)) < 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Takes out of the selection the objects the host reports as not editable for the filter
        /// (on a locked, frozen or off layer) and returns how many it took out.
        /// </summary>
        public unsafe int RemoveNonEditableObjects(NonEditableType filter)
        {
            int removed = 0;
            // Walks backwards so RemoveAt does not shift indices still to be visited.
            for (int i = mList.Count - 1; i >= 0; i--)
            {
                NewDataItem item = mList[i];
                // Flags combine bitwise, e.g. Locked | Off passes 5; the host decides per item.
                if (item != null && Module1.IsNonEditable(item.GetDataItem(), (int)filter))
                {
                    mList.RemoveAt(i);
                    item.Dispose();
                    removed++;
                }
            }
            // A single Reset and Count notice covers all removals, and none is raised when nothing
            // was removed.
            if (removed > 0)
            {
                OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
                OnPropertyChanged("Count");
            }
            return removed;
        }

        /// <summary>
        /// Reports the m_useSelectionContext flag as stored.
        /// </summary>
        internal bool IsSelectionContextSupported()
        {
            return this.m_useSelectionContext;
        }

        bool OverLimit { get { return this.m_overLimit; } }

        public bool ContainsOnlyTrace()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null when the selection is empty or over the limit; otherwise one instance built over
        /// this selection and then reused.
        /// </summary>
        public CommonProperties CommonProperties
        {
            get
            {
                if (Count == 0 || m_overLimit) return null;
                if (m_commonProps == null) m_commonProps = new CommonProperties(this);
                return m_commonProps;
            }
        }

        /// <summary>
        /// Always reads false; the setter discards its value.
        /// </summary>
        public bool IsContinuing
        {
            get { return false; }
            set { }
        }

        #endregion
    }

    /// <summary>
    /// Information about a font.
    /// </summary>
    public class UIFontInfo
    {
        /// <summary>
        /// Stored as given; GetFontInfo matches it without case.
        /// </summary>
        private string _sFontName = null;	// font name
        private bool _bTrueType = false;			// is it a TTF font

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fontName">The font name.</param>
        /// <param name="isTrueType">True for a TTF font.</param>
        public UIFontInfo(string fontName, bool isTrueType)
        {
            _sFontName = fontName;
            _bTrueType = isTrueType;
        }

        /// <summary>
        /// Static Method
        /// Get font information.
        /// </summary>
        /// <param name="fontName">The font name, compared without case.</param>
        /// <returns>The font information, or null if none is found.</returns>
        public static UIFontInfo GetFontInfo(string fontName)
        {
            // Returns the first font in the host's collection whose name matches, compared without
            // case using the current culture; null when the collection is missing or nothing
            // matches.
            UIFontInfo fi;
            var bindings = Solvania.Renvevel.ApplicationServices.Application.UIBindings.Collections;
            if (null == bindings)
                return null;
            using (var iStore = bindings.UIFontInfoCollection.GetEnumerator())
            {
                while (iStore.MoveNext())
                {
                    fi = iStore.Current;
                    if (string.Compare(fi._sFontName, fontName, true) == 0)
                    {
                        return fi;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The fonts the host offers: TrueType fonts and its own shape fonts.
        /// </summary>
        internal static System.Collections.ObjectModel.Collection<UIFontInfo> GetFontInfoCollection()
        {
            // Builds fresh instances on each call from the host's name to TrueType-flag pairs.
            var fonts = new System.Collections.ObjectModel.Collection<UIFontInfo>();
            foreach (KeyValuePair<string, bool> font in Module1.GetFonts())
                fonts.Add(new UIFontInfo(font.Key, font.Value));
            return fonts;
        }

        /// <summary>
        /// True Indicates a TTF font.
        /// </summary>
        public bool IsTrueType
        {
            get
            {
                return this._bTrueType;
            }
        }

        /// <summary>
        /// The Font name.
        /// </summary>
        public string Name
        {
            get
            {
                return this._sFontName;
            }
        }
    }
}
