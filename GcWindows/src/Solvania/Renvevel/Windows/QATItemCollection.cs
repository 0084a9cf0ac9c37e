/*
 * A ribbon item collection that adds an integer Ordering value. The insert and set overrides only
 * pass items on to RibbonItemCollection, so adding or replacing items behaves exactly as in the
 * base class, and nothing shown here reads Ordering.
 */
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Windows;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Solvania.Renvevel.Windows
{
    public class QATItemCollection : RibbonItemCollection
    {
        public int Ordering { get; set; }

        protected override void InsertItem(int index, RibbonItem item)
        {
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, RibbonItem item)
        {
            base.SetItem(index, item);
        }
    }
}
