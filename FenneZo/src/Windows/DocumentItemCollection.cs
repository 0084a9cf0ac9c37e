using System.Collections.ObjectModel;

namespace Solvania.Windows {
    /// <summary>
    /// Specialization for collection of DocumentItem.
    /// </summary>
    [PublicApi]
    public class DocumentItemCollection : ObservableCollection<DocumentItem>
    {
    }
}
