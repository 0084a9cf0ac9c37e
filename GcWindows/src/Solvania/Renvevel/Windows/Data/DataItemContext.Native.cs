/*
 * Builds a data-item context over a native dynamic object and owns the native reactor that
 * DetachReactor deletes.
 */
namespace Solvania.Renvevel.Windows.Data
{
  unsafe partial class DataItemContext
  {
    internal DataItemContext(GcDiDynamicObject* pDataItem)
      : base(pDataItem)
    {
      mpReactor = null;
    }

    /// <summary>
    /// Destructor body: detaches the context reactor.
    /// </summary>
    void DetachReactor()
    {
      if (mpReactor != null)
      {
        Module1.delete(mpReactor);
        // Nulling the pointer makes a repeated call do nothing.
        mpReactor = null;
      }
    }
  }
}
