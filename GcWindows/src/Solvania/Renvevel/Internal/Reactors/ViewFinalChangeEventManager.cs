/*
 * Declares two argument types and a manager for view and viewport notifications.
 * ViewChangeEventArgs holds two int values, UsedX and UsedY. ViewResizeEventArgs holds four
 * doubles and a UsedSplit flag. ViewFinalChangeEventManager has a private constructor, a static
 * Instance method and four events. SendViewportsResized uses ViewResizeEventHandler, and the other
 * three share ViewFinalChangeEventHandler.
 */
using System;
using Solvania.Renvevel.Runtime;
namespace Solvania.Renvevel.Internal.Reactors
{
	public sealed class ViewChangeEventArgs : EventArgs
	{
		public ViewChangeEventArgs()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// UsedX and UsedY are integers, while ViewResizeEventArgs uses doubles, so comparing
		/// values from the two types needs a conversion.
		/// </summary>
		public int UsedY => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		public int UsedX => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}
	public sealed class ViewResizeEventArgs : EventArgs
	{
		public ViewResizeEventArgs()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public bool UsedSplit
		{
			// The U1 return marshalling declares UsedSplit as a one-byte boolean across an interop
			// boundary.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// The four doubles are get-only, so a handler receives them as fixed values and cannot
		/// adjust them.
		/// </summary>
		public double UsedEY => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		public double UsedEX => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		public double UsedSY => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		public double UsedSX => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}
	public class ViewFinalChangeEventManager
	{
		private ViewFinalChangeEventManager()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public static ViewFinalChangeEventManager Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Only this event uses ViewResizeEventHandler, so a handler written for it does not match
		/// the signature of the three ViewFinalChangeEventHandler events below.
		/// </summary>
		public event ViewResizeEventHandler SendViewportsResized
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
		/// SendViewportCycled, SendViewportChanged and SendViewFinalChange share
		/// ViewFinalChangeEventHandler, so one handler method can serve all three.
		/// </summary>
		public event ViewFinalChangeEventHandler SendViewportCycled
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

		public event ViewFinalChangeEventHandler SendViewportChanged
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

		public event ViewFinalChangeEventHandler SendViewFinalChange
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
	}
}
