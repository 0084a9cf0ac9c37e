/*
 * A wrapper class derived from BlockParameter that exposes its native object as a typed
 * GcDbBlock1PtParameter pointer and leaves construction and ownership to the base.
 */
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcDbBlock1PtParameter")]
  public class Block1PointParameter : BlockParameter
  {
    /// <summary>
    /// GC.KeepAlive keeps the wrapper reachable until after UnmanagedObject has been read, so it
    /// cannot be finalized between the read and the cast. Once the method returns, the caller must
    /// keep the wrapper alive while it uses the pointer.
    /// </summary>
    unsafe internal GcDbBlock1PtParameter* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcDbBlock1PtParameter*)ptr;
    }

    protected internal Block1PointParameter(System.IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
