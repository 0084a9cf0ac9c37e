using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Layer Utilities.
  /// </summary>
  public static class LayerUtilities
  {

    [return: MarshalAs(UnmanagedType.U1)]
    private static bool CanStealFocusFromForm() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    private static unsafe short SysVar(char* name) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Standard CAD layer filter types.
    /// </summary>
    public enum Predefined
    {
      /// <summary>
      /// The "None" (all layers are used) standard CAD filter.
      /// </summary>
      None,
      /// <summary>
      /// The "Unreconciled" standard CAD filter.
      /// </summary>
      Unreconciled,
      /// <summary>
      /// The "All VP Overrides" standard CAD filter.
      /// </summary>
      VPOverrides,
      /// <summary>
      /// The "All Xref Overrides" standard CAD filter.
      /// </summary>
      XrefOverrides
    }
    
    /// <summary>
    /// Converts the enum to a pixel based width.
    /// </summary>
    /// <param name="lineWeight">AutoCAD line weight value</param>
    /// <returns>
    /// Pixel width of the given line weight enum
    /// </returns>
    public static int LineWeightToPixel(Solvania.Renvevel.DatabaseServices.LineWeight lineWeight) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Shows the AutoCAD LayerManager dialog.
    /// </summary>
    public static void ShowLayerStateManagerDialog() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Shows the AutoCAD LayerStateSave dialog.
    /// </summary>
    public static void ShowLayerStateSaveDialog() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Shows the AutoCAD LayerMerge dialog for the specified layers.
    /// </summary>
    /// <param name="layers">ObjectId's of layers to merge.</param>
    public static void ShowLayerMergeDialog(Solvania.Renvevel.DatabaseServices.ObjectId[] layers) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Sets all layers of the given layer table as 'used'.
    /// </summary>
    /// <param name="layerTable">Layer Table to set all layers as used</param>
    public static void SetAllLayersUsed(Solvania.Renvevel.DatabaseServices.LayerTable layerTable) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Sets the specified layer as 'used'.
    /// </summary>
    /// <param name="layerTableRecord">Layer Table Record to set as used</param>
    public static void SetLayerUsed(Solvania.Renvevel.DatabaseServices.LayerTableRecord layerTableRecord) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Brings the AutoCAD focus without ousting modeless forms like POD from focus.
    /// Called from "Apply" buttons to move the cursor back to AutoCAD so that they can start
    /// drawing right away after modifying a property.
    /// </summary>
    public static void FocusMainFrameIfPossible() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Set the NotDefaultCommand setting
    /// </summary>
    /// <param name="bNotDefaultCommand">
    /// true sets the NotDefaultCommand setting, false resets it.
    /// </param>
    public static void SetNotDefaultCommand([MarshalAs(UnmanagedType.U1)] bool bNotDefaultCommand)
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// If the given layer has any Xref property overrides, then true is returned,
    /// otherwise false.
    /// </summary>
    /// <param name="layerId">The object id of the layer-table record</param>
    /// <returns>true if the given layer has Xref property overrides, otherwise false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool hasAnyXRefLayerOverrides(System.ValueType layerId) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// If the given property (of the given Layer-table-record) has an Xref property override, then true is returned,
    /// otherwise false.
    /// </summary>
    /// <param name="layerId">The object id of the layer-table record</param>
    /// <param name="prop">The Layer-table-record property, this must be cast from LayerPropFlags</param>
    /// <returns>true if the given property, on the given layer-table-record, has an Xref property override, otherwise false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsXrefLayerPropertyOverridden(System.ValueType layerId, int prop) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Adds an Xref property override to the given property on the given layer-table-record.
    /// </summary>
    /// <param name="layerId">The object id of the layer-table-record</param>
    /// <param name="prop">The Layer-table-record property, this must be cast from LayerPropFlags</param>
    /// <returns>Returns true if successful, otherwise false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool addXRefLayerOverride(System.ValueType layerId, int prop) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Removes an Xref property override from the given property on the given layer-table-record.
    /// </summary>
    /// <param name="layerId">The object id of the layer-table-record</param>
    /// <param name="prop">The Layer-table-record property, this must be cast from LayerPropFlags</param>
    /// <returns>Returns true if successful, otherwise false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool removeXRefLayerOverride(System.ValueType layerId, int prop) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Removes all Xref property overrides for the given property on the given layer-table-record.
    /// </summary>
    /// <param name="layerId">The object id of the layer-table-record</param>
    /// <returns>Returns true if successful, otherwise false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool removeXRefLayerOverrides(System.ValueType layerId) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Removes all Xref property overrides for the given database.
    /// </summary>
    /// <param name="dbHost">The database to have its Xref Overrides removed.</param>
    /// <returns>Returns true if successful, otherwise false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool removeXRefLayerOverrides(Solvania.Renvevel.DatabaseServices.Database dbHost) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    public unsafe static OpaqueBlockO*  getAllLayersWithXRefOveride(OpaqueBlockO* __unnamed000, GcDbDatabase* pDb) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Turns on Xref layer property override recording.
    /// Do not use the following methods unless you really know what you're doing:
    /// [enable disable is XRefLayerPropertyOverrideRecordingEnabled]
    /// </summary>
    public static void enableXRefLayerPropertyOverrideRecording() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Turns off Xref layer property override recording.
    /// Do not use the following methods unless you really know what you're doing:
    /// [enable disable is XRefLayerPropertyOverrideRecordingEnabled]
    /// </summary>
    public static void disableXRefLayerPropertyOverrideRecording() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Returns true if the Xref layer property override recording is enabled, otherwise false.
    /// Do not use the following methods unless you really know what you're doing:
    /// [enable disable is XRefLayerPropertyOverrideRecordingEnabled]
    /// </summary>
    /// <returns>True if the Xref layer property override recording is enabled, otherwise false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool isXRefLayerPropertyOverrideRecordingEnabled() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Internal - please do not call this method.
    /// </summary>
    /// <returns>Restore flags</returns>
    public static int GetRestoreFlags() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    public static Solvania.Renvevel.DatabaseServices.ObjectId GetCurViewportObjectId() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Is the XrefOverride opened in Active Drawing Window
    /// </summary>
    /// <param name="dbHost">The database to check.</param>
    /// <returns>Returns true if XrefOverride is active first opened in Active Drawing Window</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool XrefOverridesFilterVisible(Solvania.Renvevel.DatabaseServices.Database dbHost) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    public static int CompareName(string string1, string string2) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Obtains the standard CAD filter type
    /// </summary>
    /// <param name="filter">The filter.</param>
    /// <returns>The standard CAD filter type</returns>
    public static Predefined IsPredefined(this LayerManager.LayerFilter filter) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Is the Unreconciled filter visible.
    /// </summary>
    /// <param name="database">The database.</param>
    /// <returns>true if the Unreconciled filter is enabled; otherwise, false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool UnreconciledFilterVisible(Solvania.Renvevel.DatabaseServices.Database database) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Is the viewport overrides filter visible.
    /// </summary>
    /// <param name="database">The database.</param>
    /// <param name="viewport">The object of the viewport.</param>
    /// <returns>true if the ViewPort Overrides filter is enabled; otherwise, false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool VPOverridesFilterVisible(Solvania.Renvevel.DatabaseServices.Database database, Solvania.Renvevel.DatabaseServices.ObjectId viewport) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Gets a value indicating whether this instance is multi document activation enabled.
    /// </summary>
    /// <value>
    /// true if this instance is multi document activation enabled; otherwise, false.
    /// </value>
    public static bool IsMultiDocumentActivationEnabled { [return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Gets or sets the color of the xref override background.
    /// </summary>
    /// <value>
    /// The color of the xref override background.
    /// </value>
    public static Colors.Color XrefOverrideBackgroundColor { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Gets or sets the color of the view port override background.
    /// </summary>
    /// <value>
    /// The color of the view port override background.
    /// </value>
    public static Colors.Color VpOverrideBackgroundColor { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Gets or sets whether layer property overrides will be highlightned or not.
    /// </summary>    
    /// <value>
    /// true if layer property overrides will be highlighted; otherwise, false.
    /// </value>
    public static bool WillHighlightLayerPropOverrides { [return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } [param: MarshalAs(UnmanagedType.U1)] set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Gets or sets whether the layer filter will be applied to the paned layer toolbar.
    /// </summary>    
    /// <value>
    /// true if the layer filter will be applied to the toolbars; otherwise, false.
    /// </value>
    public static bool UseCurrentLayerFilter { [return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } [param: MarshalAs(UnmanagedType.U1)] set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Property to get or set whether layer in the list of the ribbon layer controls are current layer filter or not.
    /// </summary>
    public static bool ApplyLayerFilterToToolbar { [return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } [param: MarshalAs(UnmanagedType.U1)] set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Gets or sets whether the layer filter will be inverted.
    /// </summary>   
    /// <value>
    /// true if the layer filter will be inverted; otherwise, false.
    /// </value>
    public static bool InvertLayerFilter { [return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } [param: MarshalAs(UnmanagedType.U1)] set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
  }
}
