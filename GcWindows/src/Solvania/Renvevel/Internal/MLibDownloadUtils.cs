using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Utilities for the background download of the content library.
  /// </summary>
  public class MLibDownloadUtils
  {
    /// <summary>Constructs a MLibDownloadUtils.</summary>
    public MLibDownloadUtils() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Registers the callback that is called by the download timer.</summary>
    /// <param name="fp">The callback.</param>
    public static void RegisterTimerCallback(AcDownloadCallback fp) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Starts the download service.</summary>
    public static void DownloadServiceStartUp() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Stops the download service.</summary>
    public static void DownloadServicEndUp() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Returns true while the library is downloading.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsMLibDownloading() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Returns true while the library is being extracted.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsMLibExtracting() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Returns true if the library is ready to install.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsMLibReadyToInstall() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Returns true if the download failed.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsMLibError() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Returns true if the download was cancelled.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsMLibCancelled() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Returns true if the download is complete.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsMLibDownloadComplete() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Starts extracting the downloaded library.</summary>
    public static void BeginToExtract() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Gets the total size of the download.</summary>
    public static ulong DownloadTotalSize() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Gets the size downloaded so far.</summary>
    public static ulong DownloadCurrentSize() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Cancels the download job.</summary>
    public static void CancelDownloadJob() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Shows the download error task dialog.</summary>
    public static void ShowErrorTaskDialog() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
  }
}
