/*
 * Carries customization and workspace notifications from internal callers out to subscribers.
 * CuiEventManager is a lazily created singleton: Instance builds it on the first call, returns
 * that same object afterwards, and the private constructor blocks any other instance. Each public
 * event adds or removes handlers on its own private delegate field. The internal Fire methods read
 * that field, build a CuiLoadEventArgs, WorkspaceEventArgs or plain EventArgs, and invoke the
 * handlers with the manager as sender. A Fire call made while no handler is subscribed does
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Customization;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Geometry;
namespace Solvania.Renvevel.Internal.Reactors
{
	/// <summary>
	/// The two internal constructors fill separate field pairs. The name-and-flag form sets
	/// msCuiName and mIsUnload, and the workspace form sets msWorkspaceName and msWorkspaceId.
	/// Whichever pair is not set stays null or false.
	/// </summary>
	public sealed class CuiLoadEventArgs : EventArgs
	{
		private string msWorkspaceName;

		private string msWorkspaceId;

		private string msCuiName;

		private bool mIsUnload;

		internal CuiLoadEventArgs(string sCuiName, [MarshalAs(UnmanagedType.U1)] bool isUnload)
		{
			msCuiName = sCuiName;
			mIsUnload = isUnload;
		}

		internal CuiLoadEventArgs(string sWorkspaceName, string sWorkspaceId)
		{
			msWorkspaceName = sWorkspaceName;
			msWorkspaceId = sWorkspaceId;
		}

		/// <summary>
		/// The public parameterless constructor leaves every field at its default, so both
		/// CurrentWorkspaceId and CurrentWorkspaceName return null.
		/// </summary>
		public CuiLoadEventArgs()
		{
		}

		/// <summary>
		/// Only the workspace pair has public getters. The name and unload flag stored by the first
		/// constructor are not readable from outside this class.
		/// </summary>
		public string CurrentWorkspaceId => msWorkspaceId;

		public string CurrentWorkspaceName => msWorkspaceName;
	}
	public sealed class WorkspaceEventArgs : EventArgs
	{
		private string msName;

		private string msId;

		private Workspace mWorkspace;

		private CustomizationSection mCustomizationSection;

		/// <summary>
		/// Stores the four values as given, with no null checks. FireWorkspaceRestore passes null
		/// for both the Workspace and the CustomizationSection, so handlers of that event get null
		/// from those two properties.
		/// </summary>
		internal WorkspaceEventArgs(string sName, string sId, Workspace ws, CustomizationSection cs)
		{
			msName = sName;
			msId = sId;
			mWorkspace = ws;
			mCustomizationSection = cs;
		}

		public WorkspaceEventArgs()
		{
		}

		public CustomizationSection CustomizationSection => mCustomizationSection;

		public Workspace Workspace => mWorkspace;

		public string Id => msId;

		public string Name => msName;
	}
	public class CuiEventManager
	{
		/// <summary>
		/// Holds the manager returned by Instance. It stays null until the first call and is reused
		/// on every call after that.
		/// </summary>
		private static CuiEventManager m_this;

		private LoadRibbonEventHandler m_LoadRibbonEvent;

		private WorkspaceRestoreEventHandler m_WorkspaceRestoreEvent;

		private WorkspaceRibbonSaveEventHandler m_WorkspaceRibbonSaveEvent;

		private WorkspaceSettingsSavedEventHandler m_WorkspaceRibbonSettingsSavedEvent;

		public static CuiEventManager Instance()
		{
			if (m_this == null)
			{
				m_this = new CuiEventManager();
			}
			return m_this;
		}

		public void FreeCustomizationSectionHandle(GCHandle handle)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public GCHandle GetCustomizationSectionHandle(string menuGroupName)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Delegate.Combine appends the handler to the invocation list, so adding the same handler
		/// twice makes it run twice per fire. Delegate.Remove drops its last occurrence, and
		/// removing a handler that was never added leaves the list unchanged. GC.KeepAlive(this)
		/// keeps the manager reachable until the field assignment has finished.
		/// </summary>
		public event LoadRibbonEventHandler LoadRibbon
		{
			add
			{
				m_LoadRibbonEvent = (LoadRibbonEventHandler)Delegate.Combine(m_LoadRibbonEvent, value);
				GC.KeepAlive(this);
			}
			remove
			{
				m_LoadRibbonEvent = (LoadRibbonEventHandler)Delegate.Remove(m_LoadRibbonEvent, value);
				GC.KeepAlive(this);
			}
		}

		public event WorkspaceSettingsSavedEventHandler WorkspaceSettingsSaved
		{
			add
			{
				m_WorkspaceRibbonSettingsSavedEvent = (WorkspaceSettingsSavedEventHandler)Delegate.Combine(m_WorkspaceRibbonSettingsSavedEvent, value);
				GC.KeepAlive(this);
			}
			remove
			{
				m_WorkspaceRibbonSettingsSavedEvent = (WorkspaceSettingsSavedEventHandler)Delegate.Remove(m_WorkspaceRibbonSettingsSavedEvent, value);
				GC.KeepAlive(this);
			}
		}

		public event WorkspaceRibbonSaveEventHandler WorkspaceRibbonSave
		{
			add
			{
				m_WorkspaceRibbonSaveEvent = (WorkspaceRibbonSaveEventHandler)Delegate.Combine(m_WorkspaceRibbonSaveEvent, value);
				GC.KeepAlive(this);
			}
			remove
			{
				m_WorkspaceRibbonSaveEvent = (WorkspaceRibbonSaveEventHandler)Delegate.Remove(m_WorkspaceRibbonSaveEvent, value);
				GC.KeepAlive(this);
			}
		}

		public event WorkspaceRestoreEventHandler WorkspaceRestore
		{
			add
			{
				m_WorkspaceRestoreEvent = (WorkspaceRestoreEventHandler)Delegate.Combine(m_WorkspaceRestoreEvent, value);
				GC.KeepAlive(this);
			}
			remove
			{
				m_WorkspaceRestoreEvent = (WorkspaceRestoreEventHandler)Delegate.Remove(m_WorkspaceRestoreEvent, value);
				GC.KeepAlive(this);
			}
		}

		private CuiEventManager()
		{
		}

		/// <summary>
		/// The null check skips building arguments when nobody is subscribed. The arguments carry
		/// only the name and id.
		/// </summary>
		internal void FireWorkspaceRestore(string sName, string sID)
		{
			if (m_WorkspaceRestoreEvent != null)
			{
				WorkspaceEventArgs e = new WorkspaceEventArgs(sName, sID, null, null);
				m_WorkspaceRestoreEvent(this, e);
			}
		}

		/// <summary>
		/// The int handle is turned back into a GCHandle through IntPtr, so it must be the integer
		/// form of a live GCHandle. GCHandle.FromIntPtr throws InvalidOperationException for zero,
		/// and the cast throws InvalidCastException if the handle's target is not a
		/// CustomizationSection.
		/// </summary>
		internal void FireWorkspaceRibbonSave(int handle, string sName)
		{
			if (m_WorkspaceRibbonSaveEvent != null)
			{
				IntPtr ptr = new IntPtr(handle);
				GCHandle gCHandle = GCHandle.FromIntPtr(ptr);
				if ((CustomizationSection)gCHandle.Target != null)
				{
					throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
				}
			}
		}

		/// <summary>
		/// Handlers get a fresh, empty EventArgs with the manager as sender, so the notice tells
		/// them only that a save happened.
		/// </summary>
		internal void FireWorkspaceSettingSaved()
		{
			if (m_WorkspaceRibbonSettingsSavedEvent != null)
			{
				EventArgs e = new EventArgs();
				m_WorkspaceRibbonSettingsSavedEvent(this, e);
			}
		}

		/// <summary>
		/// In this overload sName and isUnload go into fields that have no public getter, so a
		/// LoadRibbon handler sees null for both workspace properties.
		/// </summary>
		internal void FireLoadRibbon(string sName, [MarshalAs(UnmanagedType.U1)] bool isUnload)
		{
			if (m_LoadRibbonEvent != null)
			{
				CuiLoadEventArgs e = new CuiLoadEventArgs(sName, isUnload);
				m_LoadRibbonEvent(this, e);
			}
		}

		/// <summary>
		/// In this overload sName and sID become CurrentWorkspaceName and CurrentWorkspaceId. Both
		/// overloads raise the same LoadRibbon event, so a handler can tell them apart only through
		/// those two properties.
		/// </summary>
		internal void FireLoadRibbon(string sName, string sID)
		{
			if (m_LoadRibbonEvent != null)
			{
				CuiLoadEventArgs e = new CuiLoadEventArgs(sName, sID);
				m_LoadRibbonEvent(this, e);
			}
		}
	}
}
