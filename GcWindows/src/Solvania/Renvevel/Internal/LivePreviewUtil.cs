namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Utility class for providing live preview functionalities.
  /// </summary>
  public class LivePreviewUtil
  {
    /// <summary>Constructs a LivePreviewUtil.</summary>
    public LivePreviewUtil() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Provides the ability to supply a custom preview context provider.</summary>
    /// <param name="provider">A custom preview context provider.</param>
    /// <returns>Previous provider or null if none exists.</returns>
    public static IPreviewContextProvider SetPreviewContextProvider(IPreviewContextProvider provider)
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Determines if a given control should have LivePreview enabled.</summary>
    /// <param name="element">Control to examine.</param>
    /// <returns>Returns true if a control should have LivePreview enabled, otherwise false.</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsControlLivePreviewAble(System.Windows.FrameworkElement element)
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Gets the current provider.</summary>
    public static IPreviewContextProvider PreviewContextProvider { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
  }
}
