/*
 * Enumerates the NewDataItem entries in list order, each one yielded as its ICustomTypeDescriptor.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data
{
    internal partial class LayerFilterItemLayerCollection
    {
        public IEnumerator<ICustomTypeDescriptor> GetEnumerator()
        {
            foreach (NewDataItem item in mList)
                yield return item;
        }
    }
}
