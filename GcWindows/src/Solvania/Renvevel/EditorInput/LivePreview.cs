using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput
{
	/// <summary>
	/// Represents an object that provides an operation
	/// to be performed against the dwg objects in LivePreview mode.
	/// </summary>
	[Solvania.Renvevel.Runtime.Wrapper("AcEdLivePreviewAction")]
	public abstract class LivePreviewActionBase
	{
		/// <summary>
		/// The LivePreviewActionBase class constructor.
		/// </summary>
		protected LivePreviewActionBase()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Executes this action.
		/// </summary>
		public virtual void Execute()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Defines an action to take when this operation has been aborted.
		/// </summary>
		public virtual void OnAborted()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

	/// <summary>
	/// Represents an action to execute a method or function as part of live preview.
	/// </summary>
	public sealed class LivePreviewAction : LivePreviewActionBase
	{
		/// <summary>
		/// The LivePreviewAction class constructor.
		/// </summary>
		public LivePreviewAction(System.Delegate method, params object[] args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Executes this action.
		/// </summary>
		public sealed override void Execute()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

	/// <summary>
	/// Represents an action to execute a command string as part of liveed preview.
	/// </summary>
	[Solvania.Renvevel.Runtime.Wrapper("AcEdLivePreviewCommand")]
	public sealed class LivePreviewCommand : LivePreviewActionBase
	{
		/// <summary>
		/// The LivePreviewCommand class constructor.
		/// </summary>
		public LivePreviewCommand(string cmd)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Executes this action.
		/// </summary>
		public sealed override void Execute()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

	/// <summary>
	/// Provides access to the live preview system.
	/// </summary>
	[Solvania.Renvevel.Runtime.Wrapper("AcEdLivePreview")]
	public sealed class LivePreview : Solvania.Renvevel.Runtime.DisposableWrapper
	{
		protected sealed override void DeleteUnmanagedObject()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Determines if document preview is currently started.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsPreviewStarted(Document doc)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Determines if preview is started for the active document.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsPreviewStarted()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Determines if document preview is currently recording.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsPreviewRecording(Document doc)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Determines if preview is recording for the active document.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsPreviewRecording()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Starts the recording of actions.
		/// </summary>
		public void StartRecording()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Ends the recording of actions.
		/// </summary>
		public void EndRecording()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Aborts queued actions for live preview.
		/// </summary>
		public void AbortAll()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Ends preview.
		/// </summary>
		public void EndPreview()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Ends preview.
		/// </summary>
		public void EndPreview(int delayTime)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Ends preview.
		/// </summary>
		public void EndPreview([MarshalAs(UnmanagedType.U1)] bool bRegen)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		///Ends preview.
		/// </summary>
		public void EndPreview(int delayTime, [MarshalAs(UnmanagedType.U1)] bool bRegen)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Queues action to run.
		/// </summary>
		public void QueueAction(LivePreviewActionBase action)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Queues action to run after the set time.
		/// </summary>
		public void QueueAction(LivePreviewActionBase action, int delayTime)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public event System.EventHandler<LivePreviewEventArgs> Previewing
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		public static event System.EventHandler<LivePreviewEventArgs> RecordingEnded
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_RecordingEnded(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public static event System.EventHandler<LivePreviewEventArgs> RecordingWillEnd
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_RecordingWillEnd(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public static event System.EventHandler<LivePreviewEventArgs> RecordingStarted
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_RecordingStarted(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public static event System.EventHandler<LivePreviewEventArgs> RecordingWillStart
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_RecordingWillStart(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public static event System.EventHandler<LivePreviewEventArgs> PreviewEnded
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_PreviewEnded(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public static event System.EventHandler<LivePreviewEventArgs> PreviewWillEnd
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_PreviewWillEnd(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public static event System.EventHandler<LivePreviewEventArgs> PreviewStarted
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_PreviewStarted(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		public static event System.EventHandler<LivePreviewEventArgs> PreviewWillStart
		{
			add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
			remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}
		[SpecialName]
		public static void raise_PreviewWillStart(Object sender, LivePreviewEventArgs args)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

	}
}
