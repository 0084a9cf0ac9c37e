/*
 * A wrapper class derived from Block2PointParameter that adds a two-value FlipState enum and two
 * string label properties. Its GetImpObj returns the native object as a GcDbBlockFlipParameter
 * pointer.
 */
using System;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
  [Solvania.Renvevel.Runtime.Wrapper("AcDbBlockFlipParameter")]
  public class BlockFlipParameter : Block2PointParameter
  {
    /// <summary>
    /// The values are NotFlipped = 0 and Flipped = 1, in declaration order.
    /// </summary>
    public enum FlipState
    {
      NotFlipped,

      Flipped
    }

    public string FlippedStateLabel { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    public string BaseStateLabel { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// This hides Block2PointParameter.GetImpObj; both read the same UnmanagedObject. The declared
    /// type of the reference picks which one runs, and so which pointer type the caller gets.
    /// </summary>
    unsafe internal GcDbBlockFlipParameter* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      GC.KeepAlive(this);
      return (GcDbBlockFlipParameter*)ptr;
    }

    /// <summary>
    /// The Block2PointParameter constructor's body is empty, so this finally is the only failure
    /// guard added above BlockParameter. It runs Dispose(true) because the try throws before
    /// success is set.
    /// </summary>
    protected internal BlockFlipParameter(System.IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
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
