/*
 * The command items of a context or drop-down menu; a null entry stands for a separator.
 */
using System.Collections.ObjectModel;

namespace Solvania.Windows
{
    [InternalUseOnly]
    public class RibbonCommandItemCollection : ObservableCollection<RibbonCommandItem>
    {
    }
}
