/*
 * A wrapper class derived from Entity that exposes its native object as a GcDbBlockElementEntity
 * pointer and declares an Element property of type ObjectId. Its constructor disposes the object
 * whenever the constructor body does not finish.
 */
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcDbBlockElementEntity")]
  public class BlockElementEntity : Solvania.Renvevel.DatabaseServices.Entity
  {
    unsafe internal GcDbBlockElementEntity* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcDbBlockElementEntity*)ptr;
    }

    /// <summary>
    /// success is set only after the body completes, so any throw in the try leads to
    /// Dispose(true). That is a call on this object, so it reaches the Dispose override of the
    /// runtime type. Here the body throws before the flag changes, so disposal runs and the
    /// exception still propagates to the caller.
    /// </summary>
    protected internal BlockElementEntity(System.IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
      bool success = false;
      try
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      finally
      {
        if (success == false)
          Dispose(true);
      }
    }

    public Solvania.Renvevel.DatabaseServices.ObjectId Element
    {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }
  }
}
