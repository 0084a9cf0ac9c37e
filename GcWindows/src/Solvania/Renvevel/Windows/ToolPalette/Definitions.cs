namespace Solvania.Renvevel.Windows.ToolPalette {
  using System;
  using Solvania.Renvevel.Runtime;
  
  /// <summary>
  /// Enum ReturnStatus
  /// </summary>
  public enum ReturnStatus
  {
    /// <summary>
    /// Displays a pop up menu at the cursor with tool palette options.
    /// </summary>
    ContextMenuShow = 0,

    /// <summary>
    /// Closes a pop up menu that may be open at the cursor.
    /// </summary>
    ContextMenuHide = 1,

    /// <summary>
    /// Cancels the loop in our method AcPaletteSetImp::OnLButtonUp() methed which will stop the processing.
    /// </summary>
    ExecutionCanceled = 2,

    /// <summary>
    /// We do not cancel the loop in our method AcPaletteSetImp::OnLButtonUp() method, so the same command will continue to be processed.
    /// </summary>
    ExecutionCancelRejected = 3,

    /// <summary>
    /// Displays a pop up menu at the cursor with gallery view options.
    /// </summary>
    ContextMenuUpdatePalette = 4
  }

  /// <summary>
  /// Represents a drag event callback function.
  /// </summary>
  /// <param name="pTool"></param>
  /// <param name="dwKeyState"></param>
  /// <param name="tpOperationFlag"></param>
  public delegate void DragHandler(ValueType pTool, uint dwKeyState, TPOperationFlag tpOperationFlag);

  /// <summary>
  /// Represents a drop point event callback function.
  /// </summary>
  /// <param name="point"></param>
  public delegate void DropPointHandler(Solvania.Renvevel.Geometry.Point3d point);

  /// <summary>
  /// Represents a pick event callback function.
  /// </summary>
  /// <param name="pTool"></param>
  /// <param name="dwKeyState"></param>
  /// <param name="tpOperationFlag"></param>
  /// <param name="nIndex"></param>
  public delegate void PickHandler(ValueType pTool, uint dwKeyState, TPOperationFlag tpOperationFlag, int nIndex);

  /// <summary>
  /// Enum TPOperationFlag
  /// </summary>
  public enum TPOperationFlag
  {
    /// <summary>
    /// Pick
    /// </summary>
    Pick = 1,

    /// <summary>
    /// Drag
    /// </summary>
    Drag = 2,

    /// <summary>
    /// Context Menu
    /// </summary>
    ContextMenu = 4
  }

  /// <summary>
  /// <para>A ValueType struct that defines the name, id and description of the tool command</para>
  /// </summary>
  public struct ToolItemInfo
  {
    /// <summary>
    /// The ItemId
    /// </summary>
    public Guid ItemId;
    /// <summary>
    /// The Name of the tool command
    /// </summary>
    public string Name;
    /// <summary>
    /// The Description of the tool command
    /// </summary>
    public string Description;
  }

  /// <summary>
  /// Enum ToolEditFlags
  /// </summary>
  [Flags]
  public enum ToolEditFlags
  {

    /// <summary>
    /// No tool proprties.
    /// </summary>
    EditDefault = 0,

    /// <summary>
    /// Only entry tools proprties.
    /// </summary>
    EditCustom = 1,

    /// <summary>
    /// No tool proprties.
    /// </summary>
    EditNone = 2,

    /// <summary>
    /// Both entry and other tools proprties.
    /// </summary>
    EditMultiple = 4
  }

  /// <summary>
  /// Enum ExecutionContext
  /// </summary>
  public enum ExecutionContext
  {
    /// <summary>
    /// Left button clicked.
    /// </summary>
    LeftButtonClicked = 0,

    /// <summary>
    /// Dropped in drawing.
    /// </summary>
    DroppedInDrawing = 1
  }

  /// <summary>
  /// Enum ContextMenuMode
  /// </summary>
  public enum ContextMenuMode
  {
    /// <summary>
    /// No context menu
    /// </summary>
    ContextNone = -(ContextMenuPaletteTool + 1),

    /// <summary>
    /// Tool context Menu
    /// </summary>
    ContextMenuPaletteTool = 0,

    /// <summary>
    /// AutoCAD command object(TPImageSelectTool Editor) context Menu
    /// </summary>
    ContextMenuEditorImage,

    /// <summary>
    /// Tool palette background context Menu
    /// </summary>
    ContextMenuPaletteBackground = 2,

    /// <summary>
    /// Tool palette set tab context Menu
    /// </summary>
    ContextMenuPaletteSetTab = 3,

    /// <summary>
    /// Tool palette set caption context Menu
    /// </summary>
    ContextMenuPaletteSetCaption = 4,

    /// <summary>
    /// Tool palette set option button context Menu
    /// </summary>
    ContextMenuPaletteSetOptionButton = 5
  }
}
