/*
 * Wraps a native lookup column description as an RXObject subclass. Its read-write properties
 * cover invertibility, the unmatched value string, whether the column is an output, units, an
 * Int16 type code, a connection name and a uint connectable id. LookupColumnDescriptorCollection
 * holds these descriptors, and BlockLookupAction's table methods take that collection alongside
 * the table array. The constructor and every accessor throw Solvania.Renvevel.Runtime.Exception
 * with NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices 
{
  [Wrapper("AcDbLookupColumnDesc")]
  public  class LookupColumnDescriptor : RXObject
  {
    internal unsafe GcDbLookupColumnDesc* GetImpObj() { return (GcDbLookupColumnDesc*)((System.IntPtr) UnmanagedObject).ToPointer(); }
    protected internal LookupColumnDescriptor(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {
      // As in the other wrappers, dispose is never set false. The finally block therefore always
      // calls Dispose(true) after the base constructor has taken the pointer, before the exception
      // reaches the caller.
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
    public  bool IsInvertible {
      // Both accessors marshal the bool as one byte, the return value on get and, through the
      // param target, the value parameter on set.
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      [param: MarshalAs(UnmanagedType.U1)]
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  string UnmatchedValue {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  bool IsOutputColumn {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      [param: MarshalAs(UnmanagedType.U1)]
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  UnitsType PropertyUnits {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  Int16 PropertyType {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  string ConnectionName {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  uint ConnectableId {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }
  }
}
#pragma warning restore 1591
