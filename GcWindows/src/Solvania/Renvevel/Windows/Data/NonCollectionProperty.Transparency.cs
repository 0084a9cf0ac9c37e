using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows.Data
{
    partial class NonCollectionProperty
    {
        public virtual unsafe GcDiDynamicObject* GetItem(NewDataItem dataitem)
        {
            return getDiItem(mPropertyName, dataitem);
        }

        /// <summary>
        /// The transparency item of a native transparency value.
        /// </summary>
        private static unsafe object getTransparency(GcDiDynamicObject* pItem)
        {
            if (pItem == null)
                return null;
            return new TransparencyItem(Module1.GetDynamicObjectTransparency(pItem), null);
        }

        /// <summary>
        /// The native item behind a transparency data item.
        /// </summary>
        private static unsafe GcDiDynamicObject* getTransparency(object dataItem)
        {
            NewDataItem item = dataItem as NewDataItem;
            return item == null ? null : item.GetDataItem();
        }
    }
}
