using System.Dynamic;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data
{
  unsafe partial class DataItemContext : DynamicObject
  {
    GcMgDataItemContextReactor* mpReactor;


    void DisposeManaged()
    {
      nvt();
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
          nvt();
        }finally {
          base.Dispose(false);
        }
      }
    }
  }
}
