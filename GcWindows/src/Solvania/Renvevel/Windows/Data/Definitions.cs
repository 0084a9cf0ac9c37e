namespace Solvania.Renvevel.Windows.Data {
  using System;
  using Solvania.Renvevel.DatabaseServices;
  using Solvania.Renvevel.Runtime;
  using Solvania.Renvevel.Geometry;

  /// <summary>
  /// Interface IDataItem
  /// </summary>
  public interface IDataItem
  {
    /// <summary>
    /// Gets the object id.
    /// </summary>
    /// <value>The object id.</value>
    ObjectId ObjectId { get; }
    /// <summary>
    /// Starts the transaction.
    /// </summary>
    /// <param name="mode">The mode.</param>
    /// <returns>IDataItemTransaction.</returns>
    IDataItemTransaction StartTransaction(OpenMode mode);
  }

  internal interface IDataItemCache
  {
    unsafe NewDataItem GetItem(GcDiDynamicObject* item);

    unsafe GcDiDynamicObject* GetItem(NewDataItem dataitem);
  }

  /// <summary>
  /// Interface IDataItemTransaction
  /// Inherits from the <see cref="System.IDisposable" />
  /// </summary>
  /// <seealso cref="System.IDisposable" />
  public interface IDataItemTransaction : IDisposable
  {
    /// <summary>
    /// Commits changes in the IDataItemTransaction to the IDataItem.
    /// </summary>
    void Commit();

    /// <summary>
    /// Gets the Item held by the IDataItemTransaction.
    /// </summary>
    /// <value>The item.</value>
    object Item { get; }
  }

  /// <summary>
  /// Interface IInvalidateProperty
  /// </summary>
  public interface IInvalidateProperty
  {
    /// <summary>
    /// Invalidates the specified property.
    /// </summary>
    /// <param name="propertyName">Name of the property.</param>
    void InvalidateProperty(string propertyName);
  }

  /// <summary>
  /// Defines a lookup function in the GsObject
  /// </summary>
  /// <typeparam name="T">T</typeparam>
  public interface ILookup<T>
  {
    /// <summary>
    /// Gets the <see cref="T"/> with the specified key.
    /// </summary>
    /// <value></value>
    T this [string key] { get; }
  }

  /// <summary>
  /// Interface INamedImageProvider
  /// </summary>
  public interface INamedImageProvider {
    /// <summary>
    /// Gets the named image.
    /// </summary>
    /// <param name="objectName">Name of the object.</param>
    /// <returns></returns>
    System.Windows.Media.ImageSource GetNamedImage(string objectName);
  }

  /// <summary>
  /// Implementation of the INamedValue interface
  /// </summary>
  public interface INamedValue
  {
    /// <summary>
    /// Gets the value
    /// </summary>
    /// <value>Value</value>
    object Value { get; }

    /// <summary>
    /// Gets the name
    /// </summary>
    /// <value>Name</value>
    string Name { get; }
  }

  /// <summary>
  /// Interface INotifyCollectionItemsChanged
  /// </summary>
  public interface INotifyCollectionItemsChanged
  {
    /// <summary>
    /// Occurs when Items Changed.
    /// </summary>
    event NotifyCollectionItemsChangedEventHandler ItemsChanged;
  }

  /// <summary>
  /// Enum IPEAttachmentPoint
  /// </summary>
  public enum IPEAttachmentPoint
  {
    /// <summary>
    /// The top left
    /// </summary>
    TopLeft = 1,
    /// <summary>
    /// The top center
    /// </summary>
    TopCenter = TopLeft + 1,
    /// <summary>
    /// The top right.
    /// </summary>
    TopRight = TopLeft + 2,
    /// <summary>
    /// The middle left.
    /// </summary>
    MiddleLeft = TopLeft + 3,
    /// <summary>
    /// The middle center.
    /// </summary>
    MiddleCenter = TopLeft + 4,
    /// <summary>
    /// The middle right.
    /// </summary>
    MiddleRight = TopLeft + 5,
    /// <summary>
    /// The bottom left.
    /// </summary>
    BottomLeft = TopLeft + 6,
    /// <summary>
    /// The bottom center.
    /// </summary>
    BottomCenter = TopLeft + 7,
    /// <summary>
    /// The bottom right.
    /// </summary>
    BottomRight = TopLeft + 8
  }

  /// <summary>
  /// Enum IPEColumnType
  /// </summary>
  public enum IPEColumnType
  {
    /// <summary>
    /// No columns
    /// </summary>
    NoColumns = 0,
    /// <summary>
    /// The IPE static columns
    /// </summary>
    StaticColumns,
    /// <summary>
    /// The IPE dynamic columns
    /// </summary>
    DynamicColumns
  }

  /// <summary>
  /// Enum IPEDynamicColumnType
  /// </summary>
  public enum IPEDynamicColumnType
  {
    /// <summary>
    /// Automatic height
    /// </summary>
    DynamicAutoHeight = 0,
    /// <summary>
    /// The dynamic manual height
    /// </summary>
    DynamicManualHeight = 1
  }

  /// <summary>
  /// Enum IPEEditorSettings
  /// </summary>
  public enum IPEEditorSettings
  {
    /// <summary>
    /// Always display wysiwyg
    /// </summary>
    AlwaysDisplayWysiwyg = 0,
    /// <summary>
    /// Show toolbar
    /// </summary>
    ShowToolbar = 1,
    /// <summary>
    /// Show ruler
    /// </summary>
    ShowRuler = 2,
    /// <summary>
    /// Opaque background
    /// </summary>
    OpaqueBackground = 3,
    /// <summary>
    /// Check spelling
    /// </summary>
    CheckSpelling = 4
  }

  /// <summary>
  /// Enum IPEFlowAlignmentType
  /// </summary>
  public enum IPEFlowAlignmentType
  {
    /// <summary>
    /// Align to the base of the text
    /// </summary>
    FlowBase = 0,
    /// <summary>
    /// Align to the center of the text
    /// </summary>
    FlowCenter = 1,
    /// <summary>
    /// Align to the text height
    /// </summary>
    FlowTop = 2
  }

  /// <summary>
  /// Enum IPENumberingType
  /// </summary>
  public enum IPENumberingType
  {
    /// <summary>
    /// Numbering off
    /// </summary>
    NumberingOff = 0,
    /// <summary>
    /// The numbering bullet
    /// </summary>
    NumberingBullet,
    /// <summary>
    /// The numbering number
    /// </summary>
    NumberingNumber,
    /// <summary>
    /// The numbering letter lower
    /// </summary>
    NumberingLetterLower,
    /// <summary>
    /// The numbering letter upper
    /// </summary>
    NumberingLetterUpper,
    /// <summary>
    /// The numbering lettered
    /// </summary>
    NumberingLettered
  }

  /// <summary>
  /// Enum IPEParagraphAlignmentType
  /// </summary>
  public enum IPEParagraphAlignmentType
  {
    /// <summary>
    /// Default alignment
    /// </summary>
    AlignmentDefault = 0,
    /// <summary>
    /// Left alignment
    /// </summary>
    AlignmentLeft = 1,
    /// <summary>
    /// Center alignment
    /// </summary>
    AlignmentCenter = 2,
    /// <summary>
    /// Right alignment
    /// </summary>
    AlignmentRight = 3,
    /// <summary>
    /// Justified alignment
    /// </summary>
    AlignmentJustify = 4,
    /// <summary>
    /// Distributed alignment
    /// </summary>
    AlignmentDistribute = 5,
    /// <summary>
    /// Number of alignment types
    /// </summary>
    NumAlignmentTypes = 6
  }

  /// <summary>
  /// Enum IPEStaticColumnType
  /// </summary>
  public enum IPEStaticColumnType
  {
    /// <summary>
    /// One column
    /// </summary>
    OneColumn = 1,
    /// <summary>
    /// Two columns
    /// </summary>
    TwoColumns = 2,
    /// <summary>
    /// Three columns
    /// </summary>
    ThreeColumns = 3,
    /// <summary>
    /// Four columns
    /// </summary>
    FourColumns = 4,
    /// <summary>
    /// Five columns
    /// </summary>
    FiveColumns = 5,
    /// <summary>
    /// Six columns
    /// </summary>
    SixColumns = 6
  }

  internal interface ITrueValueAble {
    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    object Value { get; set; }
  }

  /// <summary>
  /// Enum InputSearchOptions
  /// </summary>
  [Flags]
  public enum InputSearchOptions {
    /// <summary>
    /// No options
    /// </summary>
    None = 0,
    /// <summary>
    /// The auto complete
    /// </summary>
    AutoComplete = 1,
    /// <summary>
    /// The auto correct
    /// </summary>
    AutoCorrect = 2,
    /// <summary>
    /// The sysvar search
    /// </summary>
    SysvarSearch = 4,
    /// <summary>
    /// The content search
    /// </summary>
    ContentSearch = 8,
    /// <summary>
    /// The mid string
    /// </summary>
    MidString = 16
  }

  /// <summary>
  /// Enum LineSpacingTypes
  /// </summary>
  [System.ComponentModel.TypeConverter(typeof(LineSpacingTypesEnumConverter))]
  public enum LineSpacingTypes
  {
    /// <summary>
    /// The line spacing exactly
    /// </summary>
    LineSpacingExactly = 1,
    /// <summary>
    /// The line spacing at least
    /// </summary>
    LineSpacingAtLeast = 2,
    /// <summary>
    /// The line spacing multiple
    /// </summary>
    LineSpacingMultiple = 3
  }

  /// <summary>
  /// Struct MgdCommandEditorReactor
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
  [System.Runtime.CompilerServices.NativeCppClass]
  internal unsafe struct MgdCommandEditorReactor
  {
  }

  /// <summary>
  /// Enum NavStatus
  /// </summary>
  [Flags]
  public enum NavStatus
  {
    /// <summary>
    /// No Status set
    /// </summary>
    None = 0,
    /// <summary>
    /// The paused
    /// </summary>
    Paused = 1,
    /// <summary>
    /// The recording
    /// </summary>
    Recording = 2,
    /// <summary>
    /// The default
    /// </summary>
    Default = 4
  }

  /// <summary>
  /// Enum DalvivoRibbonMessageBox
  /// </summary>
  public enum DalvivoRibbonMessageBox
  {
    /// <summary>
    /// The layer lock MSG
    /// </summary>
    LayerLockMsg = 1,
    /// <summary>
    /// The layer close MSG
    /// </summary>
    LayerCloseMsg = 2,
    /// <summary>
    /// The object on locked layer
    /// </summary>
    ObjectOnLockedLayer = 3
  }

  /// <summary>
  /// Enum PatPatternCategory
  /// </summary>
  public enum PatPatternCategory
  {
    /// <summary>
    /// Invalid category
    /// </summary>
    kInvalid = -1,
    /// <summary>
    /// Predefined pattern
    /// </summary>
    kPredef = 0,
    /// <summary>
    /// User defined pattern
    /// </summary>
    kUserdef = 1,
    /// <summary>
    /// Custom pattern
    /// </summary>
    kCustomdef = 2,
    /// <summary>
    /// Solid fill
    /// </summary>
    kSolid_fill = 3,
    /// <summary>
    /// ISO pattern
    /// </summary>
    kISOdef = 4
  }

  /// <summary>
  /// Represents any event handler that needs to handle an <see cref="NotifyCollectionItemsChangedEventArgs"/>.
  /// </summary>
  public delegate void NotifyCollectionItemsChangedEventHandler(object sender, NotifyCollectionItemsChangedEventArgs e);

  /// <summary>
  /// Represents any event handler that needs to handle the <see cref="ExtendedPropertyEventArgs"/>.
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  public delegate void ExtendedPropertyEventHandler(object sender, ExtendedPropertyEventArgs e);
}
