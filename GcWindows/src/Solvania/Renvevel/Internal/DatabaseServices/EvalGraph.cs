/*
 * Wraps a native evaluation graph as a DBObject subclass whose constructor only forwards to the
 * base, so construction succeeds. GetAllNodes, typed to return an int array, and GetNode, taking a
 * uint node id, an OpenMode and a Transaction, both throw Solvania.Renvevel.Runtime.Exception with
 * NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices 
{
  [Wrapper("AcDbEvalGraph")]
  public  class EvalGraph : Solvania.Renvevel.DatabaseServices.DBObject
  {
    internal unsafe GcDbEvalGraph* GetImpObj() { return (GcDbEvalGraph*)((System.IntPtr) UnmanagedObject).ToPointer(); }
    protected internal EvalGraph(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}

    public int[] GetAllNodes() {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public Solvania.Renvevel.DatabaseServices.DBObject GetNode(uint nodeId, Solvania.Renvevel.DatabaseServices.OpenMode mode, Solvania.Renvevel.DatabaseServices.Transaction pTrans) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }
}
#pragma warning restore 1591
