/*
 * Observable collection of application menu items that raises change events when items are added
 * or removed.
 */
using System.Collections.ObjectModel;

namespace Solvania.Windows
{
    [PublicApi]
    public class ApplicationMenuItemCollection : ObservableCollection<ApplicationMenuItem>
    {

        public ApplicationMenuItemCollection() : base()
        {
        }
    }
}
