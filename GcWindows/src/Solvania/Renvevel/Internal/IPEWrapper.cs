/*
 * Declares an event-args type with a read-only force-update flag and a wrapper type whose static
 * IPEEventManager property returns an IPEWrapper, which exposes FireUpdateUIEvent and an UpdateUI
 * event. Each boolean parameter or return is marshaled as a one-byte value (UnmanagedType.U1) for
 * native interop.
 */
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Internal
  /// </summary>
  public class IPEUpdateUIEventArgs : System.EventArgs
  {
    /// <summary>
    /// Internal
    /// </summary>
    public IPEUpdateUIEventArgs([MarshalAs(UnmanagedType.U1)] bool forceUpdate) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Internal
    /// </summary>
    public bool ForceUpdate { [return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
  }

  /// <summary>
  /// Internal
  /// </summary>
  public class IPEWrapper
  {
    /// <summary>
    /// Being private, this constructor stops code outside the class from creating an IPEWrapper
    /// with new. The static IPEEventManager property is the only public member whose declared type
    /// returns an IPEWrapper.
    /// </summary>
    private IPEWrapper() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Internal
    /// </summary>
    public void FireUpdateUIEvent([MarshalAs(UnmanagedType.U1)] bool forceUpdate) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Internal
    /// </summary>
    public static IPEWrapper IPEEventManager { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Internal
    /// </summary>
    public event UpdateUIEventHandler UpdateUI { add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
  }
}
