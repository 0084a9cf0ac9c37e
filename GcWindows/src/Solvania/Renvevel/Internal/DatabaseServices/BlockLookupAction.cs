/*
 * Wraps a native lookup action for the block database layer as a BlockAction subclass, reaching
 * the native side through the typed pointer from GetImpObj. Four static validators take a table as
 * System.Array plus a LookupColumnDescriptorCollection and report through a bool and an out array,
 * and instance members get or set that table and expose its row and column counts. The constructor
 * and each of these members throw Solvania.Renvevel.Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices 
{
  [Wrapper("AcDbBlockLookupAction")]
  public  class BlockLookupAction : BlockAction
  {
    /// <summary>
    /// Reinterprets the UnmanagedObject handle inherited from the wrapper base as a
    /// GcDbBlockLookupGction pointer with no type check, so the result is only meaningful while the
    /// handle really refers to that native type.
    /// </summary>
    internal unsafe GcDbBlockLookupGction* GetImpObj() { return (GcDbBlockLookupGction*)((System.IntPtr) UnmanagedObject).ToPointer(); }
    protected internal BlockLookupAction(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {
      // dispose starts true and nothing clears it, so when the try body throws, the finally block
      // calls Dispose(true) on the partly built wrapper before the exception leaves the
      // constructor.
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

    /// <summary>
    /// MarshalAs U1 makes the bool result cross the native boundary as a single byte; the same
    /// attribute sits on each of the four validators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static  bool NullsInInputColumns(System.Array aryTable, LookupColumnDescriptorCollection descArray, out System.Array outArray) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static  bool DuplicateRowsOverInputColumns(System.Array aryTable, LookupColumnDescriptorCollection descArray, out System.Array outArray) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static  bool NonSingletonRangeInInputColumns(System.Array aryTable, LookupColumnDescriptorCollection descArray, out System.Array outArray) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static  bool DuplicateCellsInLookupColumn(System.Array aryTable, LookupColumnDescriptorCollection descArray, int colIdx, out System.Array outArray) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public  void GetLookupTable(out System.Array pDataTable, out LookupColumnDescriptorCollection descArray) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public  void SetLookupTable(System.Array aryTable, LookupColumnDescriptorCollection descArray) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public  int NumberOfRows {
        get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  int NumberOfOutputColumns {
        get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  int NumberOfInputColumns {
        get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }
  }
}
#pragma warning restore 1591
