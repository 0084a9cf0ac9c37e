/*
 * Declares the argument type for main-window state changes and a manager class that offers five
 * application-level events through explicit add and remove accessors. The manager's one
 * constructor is private, so callers get it from the static Instance method rather than with new.
 * The argument class has an internal constructor, so only code in this assembly can build one.
 * That constructor takes a change kind plus an x and a y integer, and subscribers read NewSize and
 * ChangeType from the result.
 */
using System;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Customization;
using Solvania.Renvevel.DatabaseServices;
namespace Solvania.Renvevel.Internal.Reactors
{
	public sealed class ApplicationMainWindowStateChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The explicit values 0, 1 and 2 fix each member's number, so a StateChangeType cast from
		/// an int keeps its meaning even if the members are reordered.
		/// </summary>
		public enum StateChangeType
		{
			Minimize = 0,
			Maximize = 1,
			Restore = 2
		}

		/// <summary>
		/// NewSize is typed as ValueType, so a caller has to unbox the result into the struct it
		/// expects before reading any field.
		/// </summary>
		public ValueType NewSize => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		public StateChangeType ChangeType => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		internal ApplicationMainWindowStateChangedEventArgs(StateChangeType changeType, int x, int y)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
	/// <summary>
	/// Each event has hand-written add and remove accessors instead of a field-like event, so this
	/// class holds no compiler-generated delegate field for them and all subscription goes through
	/// the accessor bodies.
	/// </summary>
	public class ApplicationEventManager
	{
		private ApplicationEventManager()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public static ApplicationEventManager Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public event ApplicationDocumentFrameChangedEventHandler ApplicationDocumentFrameChanged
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

		public event ApplicationDockLayoutChangedEventHandler ApplicationDockLayoutChanged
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

		public event ApplicationMainWindowVisibleChangedEventHandler ApplicationMainWindowVisibleChanged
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

		public event ApplicationMainWindowSizedEventHandler ApplicationMainWindowSized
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

		public event ApplicationMainWindowMovedEventHandler ApplicationMainWindowMoved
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
