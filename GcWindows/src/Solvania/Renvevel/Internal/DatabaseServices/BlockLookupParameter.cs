/*
 * Wraps a native lookup parameter as a Block1PointParameter subclass, with GetImpObj
 * reinterpreting the inherited handle as a typed pointer. The constructor passes the pointer and
 * autoDelete flag to the base, then throws NotImplementedYet, and its finally block calls
 * Dispose(true).
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices 
{
  [Wrapper("AcDbBlockLookupParameter")]
  public  class BlockLookupParameter : Block1PointParameter
  {
    internal unsafe GcDbBlockLookupParameter* GetImpObj() { return (GcDbBlockLookupParameter*)((System.IntPtr) UnmanagedObject).ToPointer(); }
    protected internal BlockLookupParameter(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {
      bool dispose = true;
      try
      {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      finally
      {
        if (dispose)
          Dispose(true);
      }
    }
  }
}
#pragma warning restore 1591
