/*
 * The observable list of ribbon items that panels, rows, list buttons, menus and toolbars hold.
 */
using System.Collections.ObjectModel;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonItemCollection : ObservableCollection<RibbonItem>
    {
        /// <summary>
        /// The first item with the given id, or null.
        /// </summary>
        [InternalUseOnly]
        public RibbonItem Find(string id)
        {
            foreach (RibbonItem item in Items)
            {
                if (item != null && item.Id == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the content with the items of source (the same item objects).
        /// </summary>
        [InternalUseOnly]
        public void CopyFrom(RibbonItemCollection source)
        {
            Clear();
            foreach (RibbonItem item in source)
            {
                Add(item);
            }
        }
    }
}
