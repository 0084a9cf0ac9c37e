/*
 * A wrapper class derived from BlockElement that exposes its native object through GetImpObj as a
 * GcDbBlockGction pointer.
 */
using System;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcDbBlockAction")]
  public class BlockAction : BlockElement
  {
    /// <summary>
    /// KeepAlive prevents finalization before the pointer is read, but not afterwards.
    /// </summary>
    unsafe internal GcDbBlockGction* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcDbBlockGction*)ptr;
    }

    protected internal BlockAction(System.IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
