/*
 * Managed wrapper around a native bubble-window control, built on DisposableWrapper. The Closed
 * event keeps its handlers in a single multicast delegate. Code inside the assembly raises it
 * through FireClosed. GetImpObj gives the same code the native pointer cast to
 * GcTrayItemBubbleWindowControl.
 */
using System;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows
{
	[Wrapper("AcTrayItemBubbleWindowControl")]
	public sealed class TrayItemBubbleWindow : DisposableWrapper
	{
		/// <summary>
		/// The null check covers the state with no handlers. Otherwise every combined handler runs
		/// in the order added, with this window as sender.
		/// </summary>
		internal void FireClosed(TrayItemBubbleWindowClosedEventArgs e)
		{
			if (this.m_pClosedEvent != null)
			{
				this.m_pClosedEvent(this, e);
			}
		}

		/// <summary>
		/// KeepAlive holds the wrapper reachable until the pointer has been read, so the wrapper
		/// cannot be collected mid-call.
		/// </summary>
		internal unsafe GcTrayItemBubbleWindowControl* GetImpObj()
		{
			IntPtr intPtr = base.UnmanagedObject;
			void* pointer = intPtr.ToPointer();
			GC.KeepAlive(this);
			return (GcTrayItemBubbleWindowControl*)pointer;
		}

		/// <summary>
		/// Delegate.Combine appends the handler, and the same handler added twice runs twice.
		/// </summary>
		public event TrayItemBubbleWindowClosedEventHandler Closed
		{
			add
			{
				this.m_pClosedEvent = (TrayItemBubbleWindowClosedEventHandler)Delegate.Combine(this.m_pClosedEvent, value);
				GC.KeepAlive(this);
			}
			// Delegate.Remove drops the last matching handler and leaves the list unchanged if
			// none matches; removing the only one yields null, which FireClosed checks for.
			remove
			{
				this.m_pClosedEvent = (TrayItemBubbleWindowClosedEventHandler)Delegate.Remove(this.m_pClosedEvent, value);
				GC.KeepAlive(this);
			}
		}

		private unsafe TrayItemBubbleWindowRef* m_ref;
		private TrayItemBubbleWindowClosedEventHandler m_pClosedEvent;
	}
}
