using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Managed code to control the ACAD_AVT
  /// </summary>
  public class MgdAcViewTransitions
  {
    private MgdAcViewTransitions() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Gets the settings for the current AVT.
    /// </summary>
    /// <param name="enable2d">true if the AVT is turned on for 2d view commands</param>
    /// <param name="enable3d">true if the AVT is turned on for 3d view commands</param>
    /// <param name="enableDuringScripts">true if the AVT is turned on when scripts are run (e.g., VIEW, VPOINT, REGEN, ZOOM, etc.)</param>
    /// <param name="timeMs">duration of the transition effect in milliseconds</param>
    /// <param name="fps">Frames per second</param>
    public static void GetSettings(out bool enable2d, out bool enable3d,
                                  out bool enableDuringScripts, 
                                  out uint timeMs, out double fps) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Sets the settings for the AVT.
    /// </summary>
    /// <param name="enable2d">true if the AVT is turned on for 2d view commands</param>
    /// <param name="enable3d">true if the AVT is turned on for 3d view commands</param>
    /// <param name="enableDuringScripts">true if the AVT is turned on when scripts are run (e.g., VIEW, VPOINT, REGEN, ZOOM, etc.)</param>
    /// <param name="timeMs">duration of the transition effect in milliseconds</param>
    /// <param name="fps">Frames per second</param>
    public static void SetSettings([MarshalAs(UnmanagedType.U1)]bool enable2d, 
                                  [MarshalAs(UnmanagedType.U1)] bool enable3d,
                                  [MarshalAs(UnmanagedType.U1)] bool enableDuringScripts, 
                                  uint timeMs, double fps) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
  }
}
