/*
 * Gives ColorItem lists a named ObservableCollection type that raises change events when items are
 * added, removed or replaced.
 */
using System.Collections.ObjectModel;

namespace Solvania.Renvevel.Windows
{
    public class ColorItemCollection : ObservableCollection<ColorItem>
    {
    }
}
