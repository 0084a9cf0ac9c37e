/*
 * Holds the editor's user-interface data objects. Each one is created lazily by its property
 * getter on first read and cached in a private field, so later reads on the same DataBindings
 * instance return that same object. Notify forwards a change signal to the cached objects that
 * accept one, but only those already created. Dispose releases a subset of the cached objects and
 * clears their fields. Both methods read the fields directly rather than through the getters, so
 * neither creates anything. DoNothing is a single static marker shared by every instance.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data
{
	/// <summary>
	/// This class manages all of the user interface information for the editor application.
	/// </summary>
	public sealed partial class DataBindings : IDisposable
	{
		/// <summary>
		/// Static, so the marker is shared by all DataBindings instances; it stays null until the
		/// DoNothing property is first read.
		/// </summary>
		static NewDataItem _DoNothing = null;

		/// <summary>
		/// Every field from here down starts null and is filled only by its property getter. A null
		/// field means the object was never requested, or Dispose has cleared it.
		/// </summary>
		DataItemCollections _Collections = null;
		SystemVariables _SystemVariables = null;
		NativeFunctions _NativeFunctions = null;
		Commands _Commands = null;
		CommandStack _ActiveCommands = null;
		InplaceTextEditor _TextEditor = null;
		BlockEditor _BlockEditor = null;
		GeoData _GeoData = null;
		IsoDraft _IsoDraft = null;
		AnimationEditor _AnimationEditor = null;
		EplotExport _EplotExport = null;
		EffectivePropertySource _EffectivePropertySource = null;
		TextSize _TextSize = null;
		Render.RapidRT.RenderEngine _RenderEngine = null;
		LightEngine _LightEngine = null;
		ThemeEngine _ThemeEngine = null;
		/// <summary>
		/// Declared as the lookup interface, but the getter fills it with a ViewportsCommands
		/// instance, so only that getter knows the concrete type held here.
		/// </summary>
		ILookup<ICommand> _ViewportsCommands = null;
		DataItemContext _CurrentViewport = null;
		InvalidatePropertyWorker _InvalidatePropertyWorker = null;
		HatchCommands _HatchCommands = null;
		WorkspaceCollection _Workspaces = null;
		Views2DCommands _2DViewsCommands = null;
		CommandEditorManager _CommandEditorManager = null;
		ColorSettings _ColorSettings = null;
		DataItemContext _ArrayCreationContext = null;
		SysvarMonitorState _SysvarMonitorState = null;
		Commands3DPrint _3DPrintCommands = null;
		BlockDialogModelInsert _BlockDialogModelInsert = null;

		readonly string kDoNothingStr = "DoNothing";

		/// <summary>
		/// Builds nothing up front; each held object comes into existence only when its property is
		/// first read.
		/// </summary>
		internal DataBindings()
		{
		}

		/// <summary>
		/// Rebuilds all data bindings and updates primitive's states.
		/// </summary>
		public void Refresh()
		{
		    // Delegates the rebuild to native code; the KeepAlive that follows keeps this wrapper
		    // reachable until the native call has returned.
		    Module1.jxp();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets the localized name of the given Color. Not implemented yet.
		/// </summary>
		/// <param name="acadColor"> Color to get the local name for.</param>
		/// <returns>Always throws.<br/>
		/// <para>
		///  Exceptions:<br/>
		///  eNotImplementedYet  <br/>
		/// </para></returns>
		public String GetLocalColorName(Color acadColor)
		{
			throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Does work only when disposing is true; called with false it returns without touching any
		/// field. Each branch disposes one cached object, then nulls its field. A second Dispose
		/// therefore skips it, and a later getter call builds a fresh instance instead of returning
		/// a disposed one.
		/// </summary>
		void Dispose(bool disposing)
		    {
		        if(disposing)
		        {
		            // A cached object is released with DataBindings only if it has a branch here.
		            // Fields without a branch, such as _Commands or _HatchCommands, keep their
		            // instance after Dispose.
		            if(_Collections != null)
		            {
		                 _Collections.Dispose();
		                _Collections = null;
		            }
		            if(_SystemVariables != null)
		            {
		                 _SystemVariables.Dispose();
		                _SystemVariables = null;
		            }
		            if(_ActiveCommands != null)
		            {
		                 _ActiveCommands.Dispose();
		                _ActiveCommands = null;
		            }
		            if(_BlockEditor != null)
		            {
		                 _BlockEditor.Dispose();
		                _BlockEditor = null;
		            }
		            if(_GeoData != null)
		            {
		                 _GeoData.Dispose();
		                _GeoData = null;
		            }
		            if(_IsoDraft != null)
		            {
		                 _IsoDraft.Dispose();
		                _IsoDraft = null;
		            }
		            if(_EplotExport != null)
		            {
		                 _EplotExport.Dispose();
		                _EplotExport = null;
		            }
		            if(_EffectivePropertySource != null)
		            {
		                 _EffectivePropertySource.Dispose();
		                _EffectivePropertySource = null;
		            }
		            if(_TextEditor != null)
		            {
		                 _TextEditor.Dispose();
		                _TextEditor = null;
		            }
		            if(_LightEngine != null)
		            {
		                 _LightEngine.Dispose();
		                _LightEngine = null;
		            }
		            if(_ThemeEngine != null)
		            {
		                 _ThemeEngine.Dispose();
		                _ThemeEngine = null;
		            }
		            if(_RenderEngine != null)
		            {
		                 _RenderEngine.Dispose();
		                _RenderEngine = null;
		            }
		            if(_Workspaces != null)
		            {
		                 _Workspaces.Dispose();
		                _Workspaces = null;
		            }
		            if(_CurrentViewport != null)
		            {
		                 _CurrentViewport.Dispose();
		                _CurrentViewport = null;
		            }
		            if(_CommandEditorManager != null)
		            {
		                 _CommandEditorManager.Dispose();
		                _CommandEditorManager = null;
		            }
		            if(_ColorSettings != null)
		            {
		                 _ColorSettings.Dispose();
		                _ColorSettings = null;
		            }
		            if(_ArrayCreationContext != null)
		            {
		                 _ArrayCreationContext.Dispose();
		                _ArrayCreationContext = null;
		            }
		            if(_SysvarMonitorState != null)
		            {
		                 _SysvarMonitorState.Dispose();
		                _SysvarMonitorState = null;
		            }
		            if(_BlockDialogModelInsert != null)
		            {
		                 _BlockDialogModelInsert.Dispose();
		                _BlockDialogModelInsert = null;
		            }
		        }
		    }

		    /// <summary>
		    /// Runs the disposing cleanup, then tells the garbage collector not to run a finalizer
		    /// for this object.
		    /// </summary>
		    public void Dispose()
		    {
		        Dispose(true);
		        System.GC.SuppressFinalize(this);
		        GC.KeepAlive(this);
		    }

		/// <summary>
		/// Returns a const object which can be used as a return value for a DataItemsInvalidDelegate(type) 
		/// to indicate the data item list should not be changed.
		/// </summary>
		public static object DoNothing
		{
			get
			{
				// Example: the first read finds null and creates the marker. A second read finds
				// it set and returns the same reference, so a DataItemsInvalidDelegate result can
				// be compared with it by identity.
				if (_DoNothing == null)
				{
					_DoNothing = new NewDataItem("DoNothing", null);
				}
				return _DoNothing;
			}
		}

		/// <summary>
		/// BlockDialogModelInsert
		/// </summary>
		public BlockDialogModelInsert BlockDialogModelInsert
		{
			get
			{

				// Uses the same lazy pattern as every getter in this class: test the field, create
				// the object once, return the cached instance. The instance lives until Dispose
				// clears the field, if that field has a branch there.
				if (_BlockDialogModelInsert == null)
				{
					_BlockDialogModelInsert = new BlockDialogModelInsert();
				}
				return _BlockDialogModelInsert;
			}
		}

		/// <summary>
		/// Gets the 3DPrint commands
		/// </summary>
		public Commands3DPrint Commands3DPrint
		{
			get
			{

				if (_3DPrintCommands == null)
				{
					_3DPrintCommands = new Commands3DPrint();
				}
				return _3DPrintCommands;
			}
		}

		/// <summary>
		/// Gets the ColorSettings object
		/// </summary>
		public ILookup<ColorSetting> ColorSettings
		{
			// The getter exposes the object only as an ILookup, while the field keeps the concrete
			// ColorSettings type so Dispose can call its Dispose method.
			get
			{

				if (_ColorSettings == null)
				{
					_ColorSettings = new ColorSettings();
				}
				return _ColorSettings;
			}
		}

		/// <summary>
		/// CommandEditors
		/// </summary>
		public CommandEditorManager CommandEditorManager
		{
			get
			{

				if (_CommandEditorManager == null)
				{
					_CommandEditorManager = new CommandEditorManager();
				}
				return _CommandEditorManager;
			}
		}

		/// <summary>
		/// 2D view command set
		/// </summary>
		public Views2DCommands Views2DCommands
		{
			get
			{

				if (_2DViewsCommands == null)
				{
					_2DViewsCommands = new Views2DCommands();
				}
				return _2DViewsCommands;
			}
		}

		/// <summary>
		/// Gets the workspaces
		/// </summary>
		public WorkspaceCollection Workspaces
		{
			get
			{
				if (_Workspaces == null)
				{
					_Workspaces = new WorkspaceCollection();
				}
				return _Workspaces;
			}
		}

		/// <summary>
		/// Gets the theme engine
		/// </summary>
		public ThemeEngine ThemeEngine
		{
			get
			{

				if (_ThemeEngine == null)
				{
					_ThemeEngine = new ThemeEngine();
				}
				return _ThemeEngine;
			}
		}

		/// <summary>
		/// HatchCommands
		/// </summary>
		public HatchCommands HatchCommands
		{
			get
			{

				if (_HatchCommands == null)
				{
					_HatchCommands = new HatchCommands();
				}
				return _HatchCommands;
			}
		}

		/// <summary>
		/// Gets effective property source.
		/// </summary>
		public EffectivePropertySource EffectivePropertySource
		{
			get
			{
				if (_EffectivePropertySource == null)
				{
					_EffectivePropertySource = new EffectivePropertySource();
				}
				return _EffectivePropertySource;
			}
		}

		/// <summary>
		/// Gets the Eplot export object
		/// </summary>
		public EplotExport EplotExport
		{
			get
			{

				if (_EplotExport == null)
				{
					_EplotExport = new EplotExport();
				}
				return _EplotExport;
			}
		}

		/// <summary>
		/// Gets the lighting engine
		/// </summary>
		public LightEngine LightEngine
		{
			get
			{

				if (_LightEngine == null)
				{
					_LightEngine = new LightEngine();
				}
				return _LightEngine;
			}
		}

		/// <summary>
		/// Gets the render engine
		/// </summary>
		public Render.RapidRT.RenderEngine RenderEngine
		{
			// Once created, this engine is both forwarded Notify calls and disposed by Dispose.
			get
			{

				if (_RenderEngine == null)
				{
					_RenderEngine = new Render.RapidRT.RenderEngine();
				}
				return _RenderEngine;
			}
		}

		/// <summary>
		/// Gets the animation editor
		/// </summary>
		public AnimationEditor AnimationEditor
		{
			get
			{

				if (_AnimationEditor == null)
				{
					_AnimationEditor = new AnimationEditor();
				}
				return _AnimationEditor;
			}
		}

		/// <summary>
		/// Gets the SysVar Monitor
		/// </summary>
		public SysvarMonitorState SysvarMonitorState
		{
			get
			{

				if (_SysvarMonitorState == null)
				{
					_SysvarMonitorState = new SysvarMonitorState();
				}
				return _SysvarMonitorState;
			}
		}

		/// <summary>
		/// IsoDraft Commands
		/// </summary>
		public IsoDraft IsoDraft
		{
			get
			{

				if (_IsoDraft == null)
				{
					_IsoDraft = new IsoDraft();
				}
				return _IsoDraft;
			}
		}

		/// <summary>
		/// GeoData Commands
		/// </summary>
		public GeoData GeoData
		{
			get
			{

				if (_GeoData == null)
				{
					_GeoData = new GeoData();
				}
				return _GeoData;
			}
		}

		/// <summary>
		/// BlockEditor Commands
		/// </summary>
		public BlockEditor BlockEditor
		{
			get
			{

				if (_BlockEditor == null)
				{
					_BlockEditor = new BlockEditor();
				}
				return _BlockEditor;
			}
		}

		/// <summary>
		/// Viewport's commands
		/// </summary>
		public ILookup<ICommand> ViewportsCommands
		{
			get
			{
				// The first read stores a new ViewportsCommands. Dispose has no branch for this
				// field, so the instance persists for the life of this object.
				if (_ViewportsCommands == null)
				{
					_ViewportsCommands = new ViewportsCommands();
				}
				return _ViewportsCommands;
			}
		}

		/// <summary>
		/// Gets the text size of current dimension style
		/// </summary>
		public TextSize TextSize
		{
			get
			{

				if (_TextSize == null)
				{
					_TextSize = new TextSize();
				}

				return _TextSize;
			}
		}

		/// <summary>
		/// Gets the inplace text editor
		/// </summary>
		public InplaceTextEditor InplaceTextEditor
		{
			get
			{

				if (_TextEditor == null)
				{
					_TextEditor = new InplaceTextEditor();
				}
				return _TextEditor;
			}
		}

		/// <summary>
		/// Returns the active commands list.
		/// </summary>
		public CommandStack ActiveCommands
		{
			get
			{

				if (_ActiveCommands == null)
				{
					_ActiveCommands = new CommandStack();
				}
				return _ActiveCommands;
			}
		}

		/// <summary>
		/// Returns a Lookup of commands.
		/// </summary>
		public ILookup<Command> Commands
		{
			// Returns the concrete Commands instance through the ILookup<Command> interface. It is
			// not among the fields Dispose clears.
			get
			{

				if (_Commands == null)
				{
					_Commands = new Commands();
				}
				return _Commands;
			}
		}

		/// <summary>
		/// Returns a Lookup of native functions.
		/// </summary>
		public ILookup<NativeFunction> NativeFunctions
		{
			get
			{

				if (_NativeFunctions == null)
				{
					_NativeFunctions = new NativeFunctions();
				}
				return _NativeFunctions;
			}
		}

		/// <summary>
		/// Returns a Lookup of drawing database system variables.
		/// </summary>
		public ILookup<SystemVariable> SystemVariables
		{
			// The first read creates the system-variable lookup. Dispose later disposes it through
			// the concrete-typed field and resets it to null.
			get
			{

				if (_SystemVariables == null)
				{
					_SystemVariables = new SystemVariables();
				}
				return _SystemVariables;
			}
		}

		/// <summary>
		/// Returns the Collections of Items.
		/// </summary>
		public DataItemCollections Collections
		{
			get
			{

				if (_Collections == null)
				{
					_Collections = new DataItemCollections();
				}
				return _Collections;
			}
		}

		/// <summary>
		/// Internal only. Notify reaches the worker only after this getter has created it, so
		/// Notify calls made before the first access have no worker to reach.
		/// </summary>
		internal InvalidatePropertyWorker InvalidatePropertyWorker
		{
			get
			{
				if (_InvalidatePropertyWorker == null)
				{
					_InvalidatePropertyWorker = new InvalidatePropertyWorker();
				}
				return _InvalidatePropertyWorker;
			}
		}

		/// <summary>
		/// Fans one notification out to the cached objects in a fixed order: text editor, block
		/// editor, property worker, hatch commands, render engine, 2D view commands, geo data. Any
		/// whose field is still null is skipped, so calling Notify never creates an object.
		/// </summary>
		internal void Notify()
		{
			if (_TextEditor != null)
			{
				_TextEditor.Notify();
			}
			// The block editor gets the call only while IsInBlockEditor is true. Otherwise it is
			// skipped even though the instance exists.
			if (_BlockEditor != null && _BlockEditor.IsInBlockEditor)
			{
				_BlockEditor.Notify();
			}
			if (_InvalidatePropertyWorker != null)
			{
				_InvalidatePropertyWorker.Notify();
			}
			if (_HatchCommands != null)
			{
				_HatchCommands.Notify();
			}
			if (_RenderEngine != null)
			{
				_RenderEngine.Notify();
			}
			if (_2DViewsCommands != null)
			{
				_2DViewsCommands.Notify();
			}
			if (_GeoData != null)
			{
				_GeoData.Notify();
			}
			// Keeps this wrapper reachable until all of the forwarded Notify calls above have
			// returned.
			GC.KeepAlive(this);
		}
	}
}
