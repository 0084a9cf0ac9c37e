/*
 * Groups helpers and data types for a block palette and its insert dialog, plus a wrapper around a
 * native calculator context. A static utility class works on block display items, registry values,
 * paths and palette events. Its content-key parser splits a key at '?' into a head and an optional
 * tail. Its palette-visibility check asks the insert model held in Application.UIBindings and
 * returns false when no such model is set. The insert dialog model sits on an abstract
 * property-change base, exposes boolean options through a small property type, and uses the
 * standard dispose pattern. The calculator wrapper hands out its native pointer while keeping
 * itself reachable during the read.
 */
namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Static entry points for block display collections, recent-block and library bookkeeping,
  /// registry values, path handling and two palette-wide events; callers use the static members,
  /// not instances.
  /// </summary>
  public class BlockStreamUtils
  {
    static BlockStreamUtils()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public BlockStreamUtils()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void refreshRecentBlocks(
      System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem> oldRecentBlocks,
      Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void refreshCurrentDwgBlocks(
      System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem> oldCurrentDwgBlocks,
      Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isReadyToLoadSideDb()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void Log(string msg)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem> getRecentBlocks(
      Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static
    System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem> getCurrentDrawingBlocks(
      Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void removeFromRecentBlocks(Solvania.Renvevel.Internal.BlockDisplayItem itemToBeRemoved)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem>
    getBlocksFromExternalFile(string FullPathName, string metadataRoot, bool bNeedEntireDrawing, Solvania.Renvevel.Internal.BlockViewMode viewMode, bool bDarkTheme)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem>
    getBlocksFromExternalFile(
      string FullPathName,
      bool bNeedEntireDrawing,
      Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static Solvania.Renvevel.Internal.BlockDisplayItem getDwgDisplayItem(string FullPathName, BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Splits a content key into its first two '?'-separated parts. For example, "lib/a.dwg?Door"
    /// gives ("lib/a.dwg", "Door"), "lib/a.dwg" gives ("lib/a.dwg", null), and "a?b?c" gives ("a",
    /// "b"), so the "c" is lost. A null key throws a NullReferenceException at the Split call.
    /// </summary>
    public static
    System.Tuple<string, string> parseConentKey(
      string contentKey)
    {
      // Split always returns at least one element, so index 0 is valid even when no '?' is
      // present.
      string[] strArrays = contentKey.Split('?');
      // Fewer than two parts means the key had no '?'. The whole key then becomes the first item
      // and the second item is null, so callers must null-check the second item before using it.
      if (strArrays.Length < 2)
      {
        return new System.Tuple<string, string>(contentKey, null);
      }

      // Parts after the second are ignored. Callers that need any text beyond a second '?' must
      // split the key themselves.
      return new System.Tuple<string, string>(strArrays[0], strArrays[1]);
    }

    public static void setRecentBlockPinned(string key, bool val)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void openInSideDbPool(string key)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void closeInSideDbPool(string key)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static uint doDragDrop(Solvania.Renvevel.Internal.BlockDisplayItem item)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string readRegistryString(string keyName, string defValue)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void writeRegistryString(string keyName, string value)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static int readRegistryInt(string keyName, int defValue)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void writeRegistryInt(string keyName, int value)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getBlockNavigateFile()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Asks the insert dialog model whether its palette is shown, with no model counting as not
    /// visible.
    /// </summary>
    public static bool isPaletteVisible()
    {
      // If UIBindings.BlockDialogModelInsert is null, the ?. operator yields a null bool?. Null
      // compared with true is false, so the method returns false instead of throwing. Otherwise it
      // returns the model's own isPaletteVisible result.
      return (Solvania.Renvevel.ApplicationServices.Application.UIBindings.BlockDialogModelInsert?.isPaletteVisible() == true);
    }

    public static void setLastAccessedLibrary(string value)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void setLastAccessedLibraryNode(string value)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void cleanupSnapshotFromRecentBlockList(Solvania.Renvevel.Internal.BlockSnapshotInfo snapshotInfo)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getLastAccessedLibraryNode()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static
    System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem>
    getBlocksFromPartialResults(
      string FullPathName,
      string partialResultsJsonFilePath,
      bool bNeedEntireDrawing,
      Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getLastAccessedLibrary()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isProductEnableDataSyncing()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isDragDropTempBlock(System.ValueType blockId)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static System.Collections.Generic.List<string> getLibraryList()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool FindFile(string FullPathName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void OnBlockThumbnailGenerated(string fileName, string blockName, int width, int height, int bkColorRed, int bkColorGreen, int bkColorBlue, bool bUseBlackForWhite, bool bForTooltip, string pngFilePath, Solvania.Renvevel.Internal.BlockDisplayItem itemToUpdate)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void parseJsonBlockPreview(string resultJsonStr, System.Collections.Generic.List<System.Tuple<Solvania.Renvevel.Internal.BlockDisplayItem, bool>> itemsToUpdate)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static int getThumbnailSize(Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isLocalPath(string filePath)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool IsCloudDriveSyncFolder(string dir)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string GetClientId()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string GetPreviewParameter(Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static
    string GetPreviewParameterAsJsonString(
      Solvania.Renvevel.Internal.BlockViewMode viewMode,
      bool bForFileSnapshot)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool IsMetadataValid(
      string dwgFileUrl,
      string metadataRootDir,
      Solvania.Renvevel.Internal.BlockViewMode viewMode,
      bool bDarakTheme,
      bool bForFileSnapShot,
      bool bMiniValidation)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isSystemBlock(System.ValueType blockId)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isSystemBlockInCurDb(string blockName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool UpdateDisplayItemFromPartialResults(string resultsFile, System.Collections.ObjectModel.ObservableCollection<Solvania.Renvevel.Internal.BlockDisplayItem> dataSources)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static int GetLocalServerUage()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static int GetPreviewGenerateMethod()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool UseLocalServerForMetadata()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool UseLocalServerForActivities()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool UseWhipToGeneratePreview()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string combineRecentBlocksPath(System.Collections.Generic.Dictionary<string, string> recent_item)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static
    System.Collections.Generic.Dictionary<string, string> parseRecentBlocksPath(
      string path)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// The pointer overload takes native strings and needs an unsafe context. The overload below
    /// does the same conversion with managed strings, whose two outputs come back through ref
    /// parameters.
    /// </summary>
    public static unsafe bool convertProviderToProviderDetail(GcString* inputProvider, GcString* outputTechnology, GcString* outputSubscription)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Because outputTechnology and outputSubscription are ref, callers must pass variables that
    /// are already assigned, and the method can overwrite both.
    /// </summary>
    public static bool convertProviderToProviderDetail(string inputProvider, ref string outputTechnology, ref string outputSubscription)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getAbsolutePath(
      string provider,
      string accountEmail,
      string relativePath)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getFilePathType(string path)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getRealPath(string path)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void notifyBlockLibraryPathChanged(string strPath)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string convertToSecureTranslatedPath(string translatedPath)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isBlockSyncFolderSetToCloudStorage()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isBlockSyncFolderCustomizedToLocal()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isUnsavedBlock(Solvania.Renvevel.Internal.BlockDisplayItem block)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getBlockRecentOnBoardingFolder()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string getBlockOnBoardingFolder()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool showBlockOnBoardingGuideDialog()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static Solvania.Renvevel.Internal.DbBlockImageCache.ImageCacheType getBlockPreviewImageType(
      System.Drawing.Image previewImage)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string safePathCombine(string folderPath, string fileName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool isValidBlockName(string blockName, bool allowExtendedNames)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void onBlockSuggestionResultReceived(string resultJsonStr, string requestId)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string blockIndexCachePath()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void makeTransparentImage(string srcPngPath, string targetTransparentPngPath)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void notifyBlockPaletteNeedUpdate(string strPath)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static
    System.Collections.Generic.List<Solvania.Renvevel.Internal.BlockDisplayItem> getSerializedBlocks(
      Solvania.Renvevel.Internal.BlockViewMode viewMode)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static
    void saveSerializedBlocks(
      System.Collections.Generic.List<Solvania.Renvevel.Internal.BlockDisplayItem> blocksToSerialize)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static event System.EventHandler<BlockPaletteNeedUpdateEventArgs> BlockPaletteNeedUpdate
    {
      add
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public static void raise_BlockPaletteNeedUpdate(object sender, Solvania.Renvevel.Internal.BlockPaletteNeedUpdateEventArgs value)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static event System.EventHandler<BlockLibraryPathChangedEventArgs> BlockLibraryPathChanged
    {
      add
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public static void raise_BlockLibraryPathChanged(object sender, Solvania.Renvevel.Internal.BlockLibraryPathChangedEventArgs value)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    private static System.EventHandler<Solvania.Renvevel.Internal.BlockPaletteNeedUpdateEventArgs> mBlockPaletteNeedUpdateHandler;
    private static System.EventHandler<Solvania.Renvevel.Internal.BlockLibraryPathChangedEventArgs> mBlockLibraryPathChangedEventHandler;
  }
}

namespace Solvania.Renvevel.Windows.Data
{
  /// <summary>
  /// Abstract base for block dialog models. It is built with a dialog name, exposes that name
  /// through Name, and raises PropertyChanged so bound UI can refresh.
  /// </summary>
  public abstract class BlockDialogModelBase : System.ComponentModel.INotifyPropertyChanged
  {
    protected BlockDialogModelBase(string dialogName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public string Name
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Protected and virtual, so derived models can raise or extend property-change notification.
    /// The first argument is the sender and the second names the changed property.
    /// </summary>
    protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }

  /// <summary>
  /// Insert dialog model. It offers insert and redefine operations keyed by block key or by
  /// snapshot path plus target name, and it exposes option objects such as Repeat, Explode, Unit,
  /// Rotation and Scales for binding. It is disposable through the standard pattern below.
  /// </summary>
  public class BlockDialogModelInsert : Solvania.Renvevel.Windows.Data.BlockDialogModelBase, System.IDisposable
  {
    public BlockDialogModelInsert() : base("")
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Called only from Dispose(bool) when disposing is true, so managed cleanup placed here runs
    /// on explicit disposal and never on a finalizer path.
    /// </summary>
    private void DisposeManaged()
    {
    }

    public bool isPaletteVisible()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void Insert(string blockKey)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void InsertAndRedefine(string blockKey)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void InsertWithoutRedefine(string blockKey)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void RedefineOnly(string blockKey)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public bool IsBlockCanBeRedefined(string blockKey)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void initBlockStreamUIData()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void InsertSnapshot(string snapshotPath, string targetBlockName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void InsertSnapshotAndRedefine(string snapshotPath, string targetBlockName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void InsertSnapshotWithoutRedefine(string snapshotPath, string targetBlockName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void RedefineFromSnapshotOnly(string snapshotPath, string targetBlockName)
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void saveBlockStreamUIData()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public System.Windows.Window PaletteWindow
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      set
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public bool IsDragingInsert
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogProperty Repeat
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogProperty UseGeoData
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogProperty Explode
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogModelUnit Unit
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogModelRotation Rotation
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogModelInsertionPoint InsertionPoint
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogModelScales Scales
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Windows.Data.BlockDialogProperty AutoPlacement
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public string SelectedBlockData
    {
      set
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Standard dispose pattern. True means Dispose() was called directly and managed objects may
    /// be touched. False is reserved for a finalizer path, where other managed objects may already
    /// be collected. Overrides in derived classes should call this base method so DisposeManaged
    /// still runs.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.DisposeManaged();
      }
    }

    /// <summary>
    /// Public disposal entry point. It disposes with managed cleanup enabled, then tells the
    /// garbage collector not to finalize this instance.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      // Must come after Dispose(true). Once cleanup is done, a finalizer declared in a derived
      // class would be redundant, and skipping it avoids a second cleanup pass.
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A boolean dialog option bound to a named data entry on a host model. It exposes whether the
  /// option is available (Enabled) and its current Value.
  /// </summary>
  public class BlockDialogProperty
  {
    public bool Enabled
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public bool Value
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      set
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    /// <summary>
    /// Only stores the data name and host. Neither argument is checked, so null is accepted here
    /// and only fails later where it is used.
    /// </summary>
    public BlockDialogProperty(string dataName, Solvania.Renvevel.Windows.Data.BlockDialogModelBase host)
    {
      mDataName = dataName;
      mHost = host;
    }

    /// <summary>
    /// Name under which this option is identified on the host model. It is set once in the
    /// constructor.
    /// </summary>
    private string mDataName;

    /// <summary>
    /// The dialog model that owns this option. It is assigned once and keeps the host reachable for
    /// as long as the property object lives.
    /// </summary>
    private Solvania.Renvevel.Windows.Data.BlockDialogModelBase mHost;
  }
}

namespace Solvania.Renvevel.Internal.Calculator
{
  /// <summary>
  /// Managed wrapper for a native calculator context. The Wrapper attribute names the native type,
  /// and DisposableWrapper supplies the UnmanagedObject handle that GetImpObj reads.
  /// </summary>
  [Solvania.Renvevel.Runtime.Wrapper("AcCalcContext")]
  public unsafe class CalcContext : Solvania.Renvevel.Runtime.DisposableWrapper
  {
    /// <summary>
    /// Returns the native object as a typed pointer. The pointer is valid only while this wrapper
    /// stays alive and undisposed, so callers must keep a reference to the wrapper for as long as
    /// they use the pointer.
    /// </summary>
    internal global::GcCalcContext* GetImpObj()
    {
      // Read the handle into a local first, so the conversion below works on a value that no
      // longer depends on this instance.
      System.IntPtr unmanagedObject = this.UnmanagedObject;
      var ptr = (global::GcCalcContext*)unmanagedObject.ToPointer();
      // Keeps this wrapper reachable until the handle has been read and converted. Without it, the
      // garbage collector could treat the wrapper as dead after the property read, and its cleanup
      // could free the native object mid-call. The guarantee ends at this line, not after the
      // method returns.
      System.GC.KeepAlive(this);
      return ptr;
    }

    protected override void DeleteUnmanagedObject()
    {
      throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public Solvania.Renvevel.Internal.Calculator.AngleUnitsEnum AngleUnits
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
      set
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }

    public Solvania.Renvevel.Internal.Calculator.CalcHostServices HostServices
    {
      get
      {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
      }
    }
  }
}
