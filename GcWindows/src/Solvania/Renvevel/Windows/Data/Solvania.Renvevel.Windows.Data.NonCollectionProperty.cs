/*
 * Handles data-item properties that are not collections, and only Transparency is recognized,
 * matched ignoring case. The static lookups by property name return null for any other name. The
 * instance form remembers one property name and wraps its value in a NewDataItem.
 */
using System;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data
{
    partial class NonCollectionProperty : IDataItemCache
    {
        string mPropertyName;

        internal NonCollectionProperty(string propertyName)
        {
            this.mPropertyName = propertyName;
        }

        public unsafe static object getValue(string propertyName, GcDiDynamicObject* pItem)
        {
            // string.Compare with ignoreCase true uses the current culture, so "transparency" and
            // "TRANSPARENCY" both match.
            if (string.Compare(propertyName, "Transparency", true) == 0)
            {
                return getTransparency(pItem);                
            }
            else
            {
                return null;
            }
        }

        public unsafe static GcDiDynamicObject* getDiItem(string propertyName, object dataItem)
        {
            if (string.Compare(propertyName, "Transparency", true) == 0)
            {
                return getTransparency(dataItem);
            }
            else
            {
                return null;
            }
        }

        public static Type getPropertyType(string propertyName)
        {
            if (string.Compare(propertyName, "Transparency", true) == 0)
            {
                return typeof(TransparencyItem);
            }
            else
            {
                return null;                
            }
        }

        /// <summary>
        /// Example: an instance made for "Transparency" returns a NewDataItem holding that name and
        /// the transparency read from item. For any other name a NewDataItem is still created, but
        /// its value is null.
        /// </summary>
        public virtual unsafe NewDataItem GetItem(GcDiDynamicObject* item)
        {
            object value;
            if (string.Compare(mPropertyName, "Transparency", true) == 0)
            {
                value = NonCollectionProperty.getTransparency(item);
            }
            else
            {         
                value = null;
            }

            NewDataItem dataItem = new NewDataItem(mPropertyName, value);
            GC.KeepAlive(this);
            return dataItem;
        }

        private static unsafe GcDataItem* mpDiTransparency;
    }
}
