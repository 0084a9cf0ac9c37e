/*
 * Describes one property of a block parameter: its name, description, connection name, Int16 type
 * code, units, visibility, read-only flag and an optional set of allowed values. Instances are
 * built internally from a BlockParameterPropertyDescriptorCollection and an index into it. Unlike
 * the neighbouring wrappers, the class has no base type and no native pointer accessor. The
 * constructor and every getter throw Solvania.Renvevel.Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices 
{
  [Wrapper("AcDbBlkParamPropertyDescriptor")]
  public  class BlockParameterPropertyDescriptor
  {
    /// <summary>
    /// Being internal, only code in this assembly can create a descriptor, and the owning
    /// collection plus a position in it are its only inputs.
    /// </summary>
    internal BlockParameterPropertyDescriptor(BlockParameterPropertyDescriptorCollection col, int index) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public  UnitsType UnitsType {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  System.Array ValueSetValues {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  bool HasValueSet {
      // The bool getters in this class are marshaled as a single byte through MarshalAs U1.
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  string PropertyDescription {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  bool Visible {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  bool ReadOnly {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  Int16 PropertyType {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  string ConnectionName {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public  string PropertyName {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }
  }
}
#pragma warning restore 1591
