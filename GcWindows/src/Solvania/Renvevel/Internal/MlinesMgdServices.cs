using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// This class provides a best-effort managed peer for the C++ services classes that are
  /// relevant to GRX-Managed code.
  /// </summary>
  /// The following .cpp files are left to the native class to provide their C++ functionality
  /// to ObjectDBX-Managed code and to Native-code consumers:
  ///   MlDocReactor.cpp
  ///   MlEditCmds.cpp
  ///   MlEntity.cpp
  ///   MlineEd.cpp
  ///   MlineLcks.cpp
  ///   MlineStyleCache.cpp
  ///   MlJig.cpp
  ///   MlReactor.cpp
  ///   MlSmartPtrs.cpp
  ///   MlUtils.cpp
  ///   
  /// The only thing in this class that's actually necessary to GRX-Managed is the ShowOpenDlg
  ///
  public class MlinesMgdServices
  {
    #region Type Declarations

    /// <summary>
    /// Provides names for the possible error outcomes in this class' static methods.
    /// </summary>
    public enum MLError 
    {
      /// <summary>No error, you're golden.</summary>
      Ok,
      /// <summary>A general error occured.</summary>
      GeneralError,
      /// <summary>(Open) Reading the mln file failed because it has more styles than we support (16, or something)</summary>
      MaxLinesReached,
      /// <summary>(Open) The input file name was not valid (perhaps?)</summary>
      InvalidName,
      /// <summary>(Open) The input file description was not valid (longer than 250, perhaps?)</summary>
      InvalidDescription,
      /// <summary>(Open)The angle value in the file was not valid</summary>
      InvalidAngle,
      /// <summary>(Open)The offset value in the file was not valid (nonreal number or NaN or something?)</summary>
      InvalidOffset,
      /// <summary>(Open)If the style is not a valid mline style (?)</summary>
      InvalidStyle,
      /// <summary>[unused] Save - the file could not be opened, perhaps because the file is duplicable or something?</summary>
      CouldNotOpenFile,
      /// <summary>Read - the file could not be written, perhaps because the file is duplicable or something?</summary>
      CouldNotReadFile,
      /// <summary>Apply - the mline cannot be changed as it is currently in use</summary>
      StyleInUse,
      MaxErrorCode
    };

    /// <summary>
    /// A value from the MlPubCommands.h that corresponds to some of the Mline Editor commands.
    /// </summary>
    public enum CommandCode {
      Cancel, 
      ClosedCross, 
      OpenCross, 
      MergedCross, 
      ClosedTee, 
      OpenTee, 
      MergedTee, 
      CornerJoint, 
      AddVertex, 
      DelVertex, 
      CutSingle, 
      CutAll, 
      WeldAll,
      MaxCommandCode} ;

    #endregion

    #region Static Methods

    private MlinesMgdServices() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Used to determine if the style can be altered (for example, Standard cannot due to a bug in the MLINE command)
    /// </summary>
    /// <param name="mgName">A mline style name</param>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsStyleAlterable(string mgName) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Called internally.
    /// </summary>
    /// <param name="mgName"> A mline style name</param>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsValidStyleName(string mgName) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Close the cached style, if there is one
    /// </summary>
    public static void CloseCachedMLStyle() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Gets the screen background color.
    /// </summary>
    public static void GetDisplayBGColor(Colors.Color mgColor) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Adjust a color to the background color.  If the adjusted color is too close to
    /// the background color it is swapped with the background color.
    /// </summary>
    /// <param name="mgForeground">The forground color.  The forground color is modified by the call.</param>
    /// <param name="mgBackground">The background color.</param>
    public static void AdjustColorToBackground(ref System.Drawing.Color mgForeground, System.Drawing.Color mgBackground) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Returns the display name of the given standard linetype for the Linetype List.
    /// </summary>
    /// <param name="linetypeId">ObjectId of a standard linetype.</param>
    /// <returns>the text that should be displayed in the linetype list as its title.</returns>
    public static string GetLinetypeNameForDisplay(ObjectId linetypeId) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// For opening.  If the style being edited is not "cachable" then this method
    /// is used to get the default filename that "will be" used by the C++.
    /// ** This method is a litte, ahem, leaky
    /// </summary>
    /// <returns>The actual filename</returns>
    public static string GetDefaultMlnFilename() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Reads the mln file.  If nameList is not null then the mlinestyle names are put there.
    /// If positionList is not null, then the file position of the beginning of each style is
    /// saved there.
    /// </summary>
    /// <param name="filename">The filename to read, duh</param>
    /// <param name="nameList">The names read get added to this list unless it's null.</param>
    /// <param name="positionList">The file-position of the beginning of each style is added to this arraylist.</param>
    /// <returns>MLError.Ok or an error code.</returns>
    public static MLError MlnFileReadStyles(string filename,  ArrayList nameList, ArrayList positionList) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Saves the current style to the filename. If we determine that the given mline
    /// style isn't changeable during the run of the program (for various complicated
    /// reasons), then the C++ code, which will have made a copy of our style, will write
    /// the file back out as a backup, so that a restore of the same style name of the 
    /// baseline will work.
    ///
    /// (If we kept a dirty cache of the original version, then the user might change it
    /// several times and we'd end up through away various contemplated revisions).
    ///
    /// Note: The ML C++ code assumes/requires that the only changes to a mline style are
    /// made through the mlineedit code; that is, it uses a select/copyto/change/copyfrom
    /// scheme to make "dirty" versions.  This means that code that copyies our mline style
    /// will get unmodified version.
    ///
    /// Note: The ML C++ code "dual boots" a style for Open by making a copy of the style
    /// into a new object and leaving the old style intact.
    /// 
    /// Note: The ML C++ code "modifies" a dwg Style by saving it to a PDS file and reading
    /// it back in a lot of the time, as it only really has a mechanism for dealing with
    /// styles at file scope.
    /// </summary>
    /// <param name="mlnFile">The filename to load.</param>
    /// <param name="fileOffset">The file position of the style to load.</param>
    public static  MLError LoadAndUpdateMlnStyle(string mlnFile, int fileOffset) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Shows an open mln dialog to the user. 
    /// </summary>
    /// <param name="currentMlnFile">The open path / file name.</param>
    /// <returns>The file selected by the user or "" for error/cancel.</returns>
    public static string ShowOpenMlnFileDialog(string currentMlnFile) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Saves the current mline style to an mln file. If no filename is supplied, the
    /// user will be presented with a save dialog in which they will be able to supply
    /// a filename of their choosing. If the filename supplied is a null string, the
    /// user will be present with the Save As dialog.
    /// </summary>
    /// <param name="styleId">The style to save</param>
    /// <param name="mlnFilename">The name of the file to save the mline style to.</param>
    /// <returns>MLError.Ok or some sort of other error code.</returns>
    public static MLError ShowSaveDialog(ObjectId styleId, ref string mlnFilename) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Starts the MLEDIT command from within mlineedit.dbx
    /// </summary>
    /// <param name="commandCode">A command code.</param>
    public static void ProcessMlEditCommand(CommandCode commandCode) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    #endregion    
  }
}
