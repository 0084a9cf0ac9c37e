/*
 * Supplies the data item for a layer filter, exposing two layer lists, Layers and
 * LayersWithCurrent, for binding. Each read of either list calls UpdateLayerList and then raises a
 * Reset on that collection, so bound views reload it completely. InvalidatePropertyList sets
 * mbUpdateLayerList and raises PropertyChanged for both list names, which makes bindings read them
 * again. A shared LayerNameComparer carries the culture and compare options used for layer names.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Solvania.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.LayerManager;


namespace Solvania.Renvevel.Windows.Data
{
    partial class LayerNameComparer : IComparer<NewDataItem>
    {
        public LayerNameComparer(
                System.Globalization.CultureInfo cultureInfo,
                System.Globalization.CompareOptions compareOptions)
        {
            mCultureInfo        = cultureInfo;
            mCompareOptions     = compareOptions;
        }

        System.Globalization.CultureInfo    mCultureInfo;
        System.Globalization.CompareOptions mCompareOptions;     
    }

    partial class LayerFilterItem : NewDataItem
    {
        public unsafe LayerFilterItem(GcDiDynamicObject* pDataItem, String name, object value)
            : base(pDataItem, name, value)
        {
        }

        /// <summary>
        /// The culture is captured once, when this static field is initialized, so later culture
        /// changes do not affect the comparer. Case and width differences are ignored. StringSort
        /// treats hyphens and apostrophes as ordinary symbols that sort before letters and digits.
        /// </summary>
        private static LayerNameComparer mLayerNameComparer = new LayerNameComparer(System.Globalization.CultureInfo.CurrentCulture, (System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth) | System.Globalization.CompareOptions.StringSort);

        public IList<ICustomTypeDescriptor> Layers
        {
            get
            {
                UpdateLayerList();
                mList.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                GC.KeepAlive(this);
                return mList;
            }
        }

        public IList<ICustomTypeDescriptor> LayersWithCurrent
        {
            get
            {
                UpdateLayerList();
                mListWithCurrent.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                GC.KeepAlive(this);
                return mListWithCurrent;
            }
        }

        internal override Type ObjectType
        {
            get
            {
                Type log = typeof(LayerFilterItem);
                GC.KeepAlive(this);
                return log;
            }
        }

        internal void InvalidatePropertyList()
        {
            // The flag is set before notifying, so it is already set when bindings respond to the
            // two notifications and read the lists again.
            mbUpdateLayerList = true;
            this.OnPropertyChanged("Layers");
            this.OnPropertyChanged("LayersWithCurrent");
        }

        protected override PropertyDescriptorCollection GetDynamicProperties()
        {
            // Reflects the properties declared on the LayerFilterItem type, so Layers and
            // LayersWithCurrent are offered as its dynamic properties.
            PropertyDescriptorCollection log = TypeDescriptor.GetProperties(this.ObjectType);
            GC.KeepAlive(this);
            return log;
        }

        private PropertyDescriptorCollection mLayerFilterProperties;
        private LayerFilterItemLayerCollection mList;
        private LayerFilterItemLayerCollection mListWithCurrent;
        private bool mbUpdateLayerList = true;
    }
}
