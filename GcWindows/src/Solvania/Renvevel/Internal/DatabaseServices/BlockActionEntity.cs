/*
 * A wrapper entity derived from BlockElementEntity. It hides the base GetImpObj with one that
 * returns a GcDbBlockGctionEntity pointer, and it guards its own constructor with a
 * disposal-on-failure block.
 */
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcDbBlockActionEntity")]
  public class BlockActionEntity : BlockElementEntity
  {
    unsafe internal GcDbBlockGctionEntity* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcDbBlockGctionEntity*)ptr;
    }

    /// <summary>
    /// The BlockElementEntity constructor, including its own guarded body, runs first; if that
    /// throws, this body never runs. Here the try body throws before success can become true, so
    /// the finally calls Dispose(true) and the exception leaves the constructor.
    /// </summary>
    protected internal BlockActionEntity(System.IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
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
  }
}
