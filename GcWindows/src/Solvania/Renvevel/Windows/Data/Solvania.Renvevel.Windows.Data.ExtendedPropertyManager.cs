/*
 * Resolves extended properties through a static event. Callers register handlers, and each lookup
 * raises the event with a fresh ExtendedPropertyEventArgs. The lookup then returns whatever
 * PropertyDescriptor the handlers left in it.
 */
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data
{
    public class ExtendedPropertyManager
    {
        public static PropertyDescriptor TryGetExtendedProperty(string propertyName, ICustomTypeDescriptor dataItem, string dataItemType)
        {
            if (m_pExtendedPropertyEvent != null)
            {
                ExtendedPropertyEventArgs args = new ExtendedPropertyEventArgs(propertyName, dataItem, dataItemType);

                // Handlers run in subscription order with a null sender. When several set
                // PropertyDesc, the last assignment wins, and null comes back if none set it.
                m_pExtendedPropertyEvent(null, args);

                return args.PropertyDesc;
            }
            return null;
        }

        public static event ExtendedPropertyEventHandler RegisterExtendedProperty
        {
            add
            {
                m_pExtendedPropertyEvent += value;
            }
            remove
            {
                m_pExtendedPropertyEvent -= value;
            }
        }

        private static ExtendedPropertyEventHandler m_pExtendedPropertyEvent;
    }
}
