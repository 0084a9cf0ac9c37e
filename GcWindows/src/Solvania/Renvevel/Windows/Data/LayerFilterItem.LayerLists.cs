/*
 * Builds the two layer lists of a layer filter item from the native items the filter yields. The
 * full list holds every filtered layer, and the other list leaves out the current layer. Both are
 * sorted with the item's name comparer. A rebuild happens only while mbUpdateLayerList is set, and
 * the collections are created on the first call even when no rebuild is due.
 */
using System.Collections.Generic;

namespace Solvania.Renvevel.Windows.Data
{
    partial class LayerFilterItem
    {
        /// <summary>
        /// Fills the layer lists anew when the filter changed: the layers the filter lets through,
        /// sorted by name, with and without the current layer.
        /// </summary>
        private unsafe void UpdateLayerList()
        {
            if (mList == null)
                mList = new LayerFilterItemLayerCollection();
            if (mListWithCurrent == null)
                mListWithCurrent = new LayerFilterItemLayerCollection();
            if (!mbUpdateLayerList)
                return;
            // The flag is cleared before the lists are filled, so the next call returns early
            // until the flag is set again.
            mbUpdateLayerList = false;
            mList.mList.Clear();
            mListWithCurrent.mList.Clear();
            foreach (NewDataItem layer in GetFilteredLayers())
            {
                mListWithCurrent.mList.Add(layer);
                if (!Module1.IsCurrentLayer(layer.GetDataItem()))
                    mList.mList.Add(layer);
            }
            mList.mList.Sort(mLayerNameComparer);
            mListWithCurrent.mList.Sort(mLayerNameComparer);
        }

        private unsafe List<NewDataItem> GetFilteredLayers()
        {
            var layers = new List<NewDataItem>();
            foreach (System.IntPtr layer in Module1.GetFilteredLayers(GetDataItem()))
                layers.Add(new NewDataItem((GcDiDynamicObject*)layer.ToPointer()));
            return layers;
        }
    }
}
