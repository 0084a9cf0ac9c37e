/*
 * A wrapper class derived from BlockParameter that exposes its native object as a
 * GcDbBlock2PtParameter pointer and passes construction straight to the base.
 */
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcDbBlock2PtParameter")]
  public class Block2PointParameter : BlockParameter
  {
    /// <summary>
    /// KeepAlive holds the wrapper until the pointer is read; the caller must keep it alive while
    /// using the result.
    /// </summary>
    unsafe internal GcDbBlock2PtParameter* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcDbBlock2PtParameter*)ptr;
    }

    /// <summary>
    /// The pointer and the autoDelete flag go to BlockParameter unchanged; the empty body adds no
    /// work of its own.
    /// </summary>
    protected internal Block2PointParameter(System.IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
