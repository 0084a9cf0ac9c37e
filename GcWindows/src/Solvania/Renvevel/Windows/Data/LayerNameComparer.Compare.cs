using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.Windows.Data
{
    partial class LayerNameComparer
    {
        /// <summary>
        /// Orders layer items by name, in the culture and with the options the comparer was made with.
        /// </summary>
        public int Compare(NewDataItem x, NewDataItem y)
        {
            return string.Compare(x == null ? null : x.Name, y == null ? null : y.Name, mCultureInfo, mCompareOptions);
        }
    }
}
