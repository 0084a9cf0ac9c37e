/*
 * Ties disposal to the native reactor held in mpReactor. Explicit disposal goes through
 * DisposeManaged, and finalization calls DetachReactor directly. In both paths a finally block
 * makes base.Dispose run even if detaching throws.
 */
using System.Dynamic;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data
{
  unsafe partial class DataItemContext : DynamicObject
  {
    GcMgDataItemContextReactor* mpReactor;


    void DisposeManaged()
    {
      DetachReactor();
    }

    protected override void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        try {
          this.DisposeManaged();
        }finally{
          base.Dispose(true);
        }
      }else {
        try {
          DetachReactor();
        }finally {
          base.Dispose(false);
        }
      }
    }
  }
}
