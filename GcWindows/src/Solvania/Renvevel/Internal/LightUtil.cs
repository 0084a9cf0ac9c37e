namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Provides the functionality for 3D editing function and command.
  /// </summary>
  public sealed class LightUtil
  {
    /// <summary>
    /// Constructs a LightUtil object 
    /// </summary>
    public LightUtil()
    { }
  }
}
