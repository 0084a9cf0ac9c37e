/*
 * Wraps a native observable enum collection, handing its pointer unchanged to the base class.
 */
namespace Solvania.Renvevel.Windows.Data
{
    internal partial class LineWeightCollectionInternal
    {
        internal unsafe LineWeightCollectionInternal(GcDiObservableEnumCollection* pImp)
            : base(pImp)
        {
        }
    }
}
