/*
 * Carries one extended-property lookup request to event handlers. The property name, the data item
 * and its type name are fixed at construction. PropertyDesc is the only writable slot, and a
 * handler fills it in as its answer.
 */
using System;

using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data
{
    public sealed class ExtendedPropertyEventArgs : EventArgs
    {
        public ExtendedPropertyEventArgs(string propertyName, ICustomTypeDescriptor dataItem, string dataItemType)
        {
            // The answer slot starts empty, so a lookup that no handler answers reports null.
            m_pd = null;

            m_propName = propertyName;
            m_dataItem = dataItem;
            m_dataItemType = dataItemType;
        }

        public string DataItemType { get { return m_dataItemType; } }
        public ICustomTypeDescriptor DataItem { get { return m_dataItem; } }
        public string PropertyName { get { return m_propName; } }
        public PropertyDescriptor PropertyDesc
        {
            get
            {
                return m_pd;
            }
            set
            {
                m_pd = value;
            }
        }

        private PropertyDescriptor m_pd;
        private string m_propName;
        private ICustomTypeDescriptor m_dataItem;
        private string m_dataItemType;
    }
}
