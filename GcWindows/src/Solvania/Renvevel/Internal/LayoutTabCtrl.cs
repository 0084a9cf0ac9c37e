namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Allow user interactions via contextual menu or drag and drop.
  /// </summary>
  public abstract class LayoutTabCtrl : System.IDisposable
  {
    /// <summary>Represents menu identifiers (aligned with ACAD native ids)</summary>
    public enum Menu
    {
      /// <summary>Nothing.</summary>
      NONE = 0,
      /// <summary>Switch to the last active layout.</summary>
      ACTIVATE_LAST = 19,
      /// <summary>Switch to the model space.</summary>
      ACTIVATE_MODEL = 20,
      /// <summary>Create new layout...</summary>
      NEW = 32866,
      /// <summary>Create new layout from template...</summary>
      FROM_TEMPLATE = 32867,
      /// <summary>Delete tab.</summary>
      DELETE = 32868,
      /// <summary>Rename this tab.</summary>
      RENAME = 32869,
      /// <summary>Move this tab.</summary>
      MOVE = 32870,
      /// <summary>Select all layouts.</summary>
      SELECT_ALL = 32871,
      /// <summary>Show page setup dialog for the active layout.</summary>
      PAGE_SETUP = 32872,
      /// <summary>Show plot dialog.</summary>
      PLOT = 32892,
      /// <summary>Show multiple sheets publish process.</summary>
      PUBLISH = 32896,
      /// <summary>Show cloud publish process.</summary>
      SYNERGY = 56820,
      /// <summary>Import layout from other dwg as a sheet.</summary>
      IMPORT_AS_SHEET = 33877,
      /// <summary>Export to model space.</summary>
      EXPORT_TO_MODEL = 32898,
      /// <summary>Dock the tab above status bar.</summary>
      DOCK_ABOVE_STATUSBAR = 41426,
      /// <summary>Dock the tab inline with the status bar.</summary>
      DOCK_INLINE_STATUSBAR = 48774,
    };

    /// <summary>
    /// Contains currently invoked method.
    /// </summary>
    public enum Method
    {
      /// <summary>No method.</summary>
      None = 0,
      /// <summary>Create from template/empty.</summary>
      LayoutFromTemplate = 1,
      /// <summary>Create new, last used.</summary>
      LayoutNew = 2,
      /// <summary>Delete tab.</summary>
      LayoutDelete = 3,
      /// <summary>Rename chosen tab.</summary>
      LayoutRename = 4,
      /// <summary>Move right the tab.</summary>
      LayoutMove = 5,
      /// <summary>Select tab.</summary>
      TabSelChange = 6,
      /// <summary>Drag and drop copy mode.</summary>
      DragCopy = 7,
      /// <summary>Drag and drop move mode.</summary>
      DragMove = 8,
      /// <summary>Background publish.</summary>
      Publish = 9,
      /// <summary>Get tabs.</summary>
      Get = 10,
      /// <summary>Deselect tabs.</summary>
      Deselect = 11,
      /// <summary>Get previous active tab and make it current.</summary>
      Previous = 12,
      /// <summary>Get next active tab and make it current.</summary>
      Next  = 13
    };

    private unsafe CGcLayoutTabCtrlImp* _imp;

    /// <summary>Provides invoking the dynamically loaded implementation.</summary>
    /// <param name="method">The tab control method</param>
    protected internal abstract void Invoke(Method method);
    /// <summary>Tell addon to initialize UI (ReEd).</summary>
    /// <param name="parent">To parent to</param>
    /// <param name="frame">The frame to attach to</param>
    /// <returns>Handle of status bar, height</returns>
    protected internal abstract (System.IntPtr, int) Create(System.IntPtr parent, System.IntPtr frame);

    internal protected static LayoutTabCtrl _instance;

    static LayoutTabCtrl() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    unsafe private void Create()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    unsafe private void Destroy()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Construct wrapper instance.</summary>
    protected LayoutTabCtrl() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Invokes tab method with supplied parameters.</summary>
    /// <param name="method">The tab control method</param>
    /// <param name="ids">List of layout object ids (impl copies)</param>
    /// <param name="current">Current layout index, -1 for None</param>
    /// <param name="selected">Selected tab index (reordering)</param>
    public void Invoke(Method method, System.Collections.Generic.IEnumerable<Solvania.Renvevel.DatabaseServices.ObjectId> ids, int current, int selected) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Accessor to get currently invoked method.</summary>
    public Method Invoking { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>Sets/gets dragging source index</summary>
    /// <param name="dragging">The tab index being dragged</param>
    public void Dragging(int dragging) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Build and update context menu</summary>
    /// <param name="menu">Menu taken as decision maker to hide/show items</param>
    /// <param name="selected">Selected tab id/index or -1 for none</param>
    public void UpdateMenu(System.Collections.Generic.Dictionary<Menu, int> menu, int selected) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Executes menu command</summary>
    /// <param name="menu">Menu taken as decision maker to execute</param>
    public void ExecuteMenu(Menu menu) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>Get the active layout name</summary>
    public static string ActiveLayoutName(Solvania.Renvevel.DatabaseServices.Database database) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    unsafe protected virtual void Dispose(bool disposing) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Dispose wrapped native managed resource.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}
