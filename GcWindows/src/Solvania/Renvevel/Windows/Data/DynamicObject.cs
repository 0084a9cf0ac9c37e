using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Solvania.Renvevel.Windows.Data
{
    /// <summary>
    /// DynamicObject
    /// </summary>
    internal partial class DynamicObjectBase : ICustomTypeDescriptor, INotifyPropertyChanged, IDisposable
    {
        protected unsafe GcRxObject* mpRxObject;
        protected unsafe GcRxMemberIterator* mpIterator;


        #region Private
        #region Event
        private PropertyChangedEventHandler m_PropertyChangedEventHandler;
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs a DynamicObject for the given pRxObject.
        /// </summary>
        /// <param name="pRxObject">Pointer to the unmanaged Solvania.Renvevel.RxObject.</param>
        protected unsafe DynamicObjectBase(GcRxObject* pRxObject)
        {
            this.mpRxObject = pRxObject;
            this.mpIterator = null;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Overrides the Equals method to implement a reference equality comparison.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            return Object.ReferenceEquals(this, obj);
        }

        #region ICustomTypeDescriptor 成员

        /// <summary>
        /// Gets the attributes for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <returns>A <see cref="System.ComponentModel.AttributeCollection"/> containing the
        /// attributes for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.</returns>
        public virtual AttributeCollection GetAttributes()
        {
            AttributeCollection retVal = TypeDescriptor.GetAttributes(this.ObjectType);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets the class name for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <returns>A <see cref="System.String"/> containing the class name for "this" instance of 
        /// <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/>, or null if the class name cannot be determined.</returns>
        public virtual String GetClassName()
        {
            String retVal = TypeDescriptor.GetClassName(this.ObjectType);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Returns the name for this instance of the <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class. By default this 
        /// is null.
        /// </summary>
        /// <returns>The name for "this" instance of the <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.</returns>
        public virtual String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this);
        }

        /// <summary>
        /// Gets a type converter for this instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <returns>A <see cref="System.ComponentModel.TypeConverter"/> that is the converter for
        /// this object, or null if there is no <see cref="System.ComponentModel.TypeConverter"/> for
        /// this object.</returns>
        public virtual TypeConverter GetConverter()
        {
            TypeConverter retVal = TypeDescriptor.GetConverter(this.ObjectType);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets the default event for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <returns>An <see cref="System.ComponentModel.EventDescriptor"/> that represents the default event for
        /// this object, or null if this object does not have events.</returns>
        public virtual EventDescriptor GetDefaultEvent()
        {
            EventDescriptor retVal = TypeDescriptor.GetDefaultEvent(this.ObjectType);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets the default property for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <returns>A <see cref="System.ComponentModel.PropertyDescriptor"/> that represents the default property for
        /// this object, or null if this object does not have properties.</returns>
        public virtual PropertyDescriptor GetDefaultProperty()
        {
            PropertyDescriptor retVal = TypeDescriptor.GetDefaultProperty(this.ObjectType);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets an editor for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <param name="editorBaseType">A <see cref="System.Type"/> that represents the editor for
        ///  this object.</param>
        /// <returns>An <see cref="System.Object"/> of the specified type that is the editor for
        ///  this object, or null if the editor cannot be found.</returns>
        public virtual object GetEditor(Type editorBaseType)
        {
            object retVal = TypeDescriptor.GetEditor(this.ObjectType, editorBaseType);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets the events for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class using
        /// the specified attribute array as a filter.
        /// </summary>
        /// <param name="attributes">An array of type <see cref="System.Attribute"/> that is used as a filter.</param>
        /// <returns>An <see cref="System.ComponentModel.EventDescriptorCollection"/> that represents the filtered
        /// events for this <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> instance.</returns>
        public virtual EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            EventDescriptorCollection retVal = TypeDescriptor.GetEvents(this.ObjectType, attributes);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets the events for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <returns>An <see cref="System.ComponentModel.EventDescriptorCollection"/> that represents the events
        /// for this instance of the <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.</returns>
        public virtual EventDescriptorCollection GetEvents()
        {
            EventDescriptorCollection retVal = TypeDescriptor.GetEvents(this.ObjectType);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Gets the properties for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <returns>A <see cref="System.ComponentModel.PropertyDescriptorCollection"/> containing the properties for 
        /// this instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Overridden method.")]
        public virtual System.ComponentModel.PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Gets the properties for "this" instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        /// <param name="attributes">An array of type <see cref="System.Attribute"/> that is used as a filter.</param>
        /// <returns>A <see cref="System.ComponentModel.PropertyDescriptorCollection"/> containing the filtered
        /// properties for this instance of <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Has member dynamic properties check for null values.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Overridden method.")]
        public virtual System.ComponentModel.PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            if (mProperties == null)
                mProperties = new PropertyDescriptorCollection(this);
            return mProperties;
        }

        /// <summary>
        /// Returns an object that contains the property described by the property descriptor supplied.
        /// </summary>
        /// <param name="pd"><see cref="System.ComponentModel.PropertyDescriptor"/> that represents the property whose owner is
        /// to be found.</param>
        /// <returns>An <see cref="System.Object"/> that represents the owner of the specified property, which is this
        ///  <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> object.</returns>
        public virtual Object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        protected virtual unsafe GcRxMemberIterator* GetPropertyIterator()
        {
            GcRxMemberIterator* pRetVal = null;

            GcRxObject* rxObject = mpRxObject;

            if (rxObject != null && GcModel.IsDerivedFrom(rxObject, GcDbObject.gcdbClass))
                pRetVal = GcRxSpecialMemberFactory.CreateGcRxMemberIterators((GcDbObject*)rxObject);

            GC.KeepAlive(this);
            return pRetVal;
        }
        #endregion

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedEventHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.m_PropertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedEventHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.m_PropertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Possible issue with property/method with the same name.")]
        protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs value)
        {
            if ((this.m_PropertyChangedEventHandler != null))
            {
                this.m_PropertyChangedEventHandler(sender, value);
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the value of the ObjectType value.
        /// </summary>
        internal virtual System.Type ObjectType
        {
            get
            {
                return null;
            }
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Called by the unmanaged library to indicate that a property has changed.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        internal void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDispose
        private void DisposeManaged()
        {
            this.ReleaseUnmanaged();
        }

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by the <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/>
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> 
        /// to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// Releases all resources used by this instance of the <see cref="Solvania.Renvevel.Windows.Data.DynamicObject"/> class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion

        #region Private

        /// <summary>
        /// Provides a container for a collection of <see cref="System.ComponentModel.PropertyDescriptor"/> objects.
        /// </summary>
        [DefaultMember("Item")]
        class PropertyDescriptorCollection : System.ComponentModel.PropertyDescriptorCollection
        {
            System.ComponentModel.PropertyDescriptorCollection mProperties;

            public PropertyDescriptorCollection(DynamicObjectBase pItem) :
                base(null)
            {
                if (pItem != null)
                {
                    mProperties = pItem.GetDynamicProperties();
                }
                GC.KeepAlive(this);
            }


            /// <summary>
            /// Gets the description of the specified property.
            /// </summary>
            /// <param name="name">The name of the property to get from the collection.</param>
            /// <param name="ignoreCase"><see langword="true"/> if you want to ignore the case of the property; otherwise, <see langword="false"/>.</param>
            /// <returns>The <see cref="System.ComponentModel.PropertyDescriptor"/> with the specified name, or <see langword="null"/> if the property does 
            /// not exist.</returns>
            public override PropertyDescriptor Find(string name, bool ignoreCase)
            {
                PropertyDescriptor retVal = base.Find(name, ignoreCase);

                if (this.mProperties != null && retVal == null)
                {
                    retVal = this.mProperties.Find(name, ignoreCase);

                    if (retVal == null)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }

                    base.Add(retVal);
                }

                return retVal;
            }
        }
        #endregion
    }

    /// <summary>
    /// DynamicObject
    /// </summary>
    internal class DynamicObject : DynamicObjectBase
    {
        #region Constructors
        /// <summary>
        /// Constructs a DynamicObject for the given pDataItem.
        /// </summary>
        /// <param name="pDataItem">Pointer to the unmanaged Solvania.Renvevel.RxObject.</param>
        public unsafe DynamicObject(GcDiDynamicObject* pDataItem)
            : base((GcRxObject*)pDataItem)
        {
        }
        #endregion
    }
}
