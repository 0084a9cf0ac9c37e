/*
 * Declares the argument type and the manager for cell selection in tables.
 * TableSubSelectFilterEventArgs exposes a table ObjectId and two get-only flags, Reposition and
 * Selected. TableSubSelectFilter has only a private constructor, so callers use the static
 * Instance method to reach its one CellSelected event.
 */
using System;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
namespace Solvania.Renvevel.Internal.Reactors
{
	public sealed class TableSubSelectFilterEventArgs : EventArgs
	{
		public TableSubSelectFilterEventArgs()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Reposition and Selected have getters only. The U1 return marshalling declares each as a
		/// one-byte boolean for code across an interop boundary.
		/// </summary>
		public bool Reposition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public bool Selected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		/// <summary>
		/// TableId returns an ObjectId, so a handler has to open the table through that identifier
		/// to work with it.
		/// </summary>
		public ObjectId TableId
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}
	}
	public class TableSubSelectFilter
	{
		private TableSubSelectFilter()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public static TableSubSelectFilter Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// CellSelected uses TableSubSelectFilterEventHandler, so its handlers receive the argument
		/// type declared above.
		/// </summary>
		public event TableSubSelectFilterEventHandler CellSelected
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
