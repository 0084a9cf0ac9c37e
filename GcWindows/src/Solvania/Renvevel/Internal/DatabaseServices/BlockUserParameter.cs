/*
 * Wraps a native user parameter as a Block1PointParameter subclass. Its constructor only forwards
 * the pointer and autoDelete flag to the base, so instances can be built, while UserParamType
 * throws Solvania.Renvevel.Runtime.Exception with NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices 
{
  [Wrapper("AcDbBlockUserParameter")]
  public  class BlockUserParameter : Block1PointParameter
  {
    internal unsafe GcDbBlockUserParameter* GetImpObj() { return (GcDbBlockUserParameter*)((System.IntPtr) UnmanagedObject).ToPointer(); }
    protected internal BlockUserParameter(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete) {}
    public UserParameterType UserParamType {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }
  }
}
#pragma warning restore 1591
