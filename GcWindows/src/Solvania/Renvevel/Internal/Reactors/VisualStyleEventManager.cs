/*
 * Declares a disposable manager with a private constructor and a static Instance method. Its
 * SetDataBase method takes a Database and a flag named bUpdateUI, and it offers two events for
 * dictionary and object notifications. Dispose(bool) has an empty body here, so Dispose() comes
 * down to suppressing finalization.
 */
using System;
using Solvania.Renvevel.DatabaseServices;
using System.Runtime.InteropServices;
namespace Solvania.Renvevel.Internal.Reactors
{
	public class VisualStyleEventManager : IDisposable
	{
		private VisualStyleEventManager()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public static VisualStyleEventManager Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// bUpdateUI is marshalled as a one-byte boolean.
		/// </summary>
		public void SetDataBase(Database acadDatabase, [MarshalAs(UnmanagedType.U1)] bool bUpdateUI)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public event VsESWDictionaryEventHandler VisualStyleDictionaryEvent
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

		public event VsESWObjectEventHandler VisualStyleObjectEvent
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
		/// The body is empty, so disposing this class releases nothing. Because the constructor is
		/// private, only a nested type could derive from it and override this method.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
