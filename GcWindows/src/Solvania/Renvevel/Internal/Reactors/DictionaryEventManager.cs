/*
 * Declares a disposable class built from a dictionary identifier and one or two boolean flags. It
 * has an Enabled flag and two events, DictionaryModified and ObjectModified, that use the
 * non-generic EventHandler. Disposal follows the standard pattern: the public Dispose calls the
 * virtual Dispose(true) and then suppresses finalization.
 */
using System;
using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using System.Runtime.CompilerServices;
namespace Solvania.Renvevel.Internal.Reactors
{
	public class DictionaryEventManager : IDisposable
	{
		/// <summary>
		/// dictionaryId is declared as ValueType, so a struct identifier arrives boxed and the
		/// receiving code must unbox it to the exact type it holds.
		/// </summary>
		public DictionaryEventManager(ValueType dictionaryId, [MarshalAs(UnmanagedType.U1)] bool bMonitorDictionaryObjects)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public DictionaryEventManager(ValueType dictionaryId, [MarshalAs(UnmanagedType.U1)] bool bMonitorDictionaryObjects, [MarshalAs(UnmanagedType.U1)] bool bNotifyImmediately)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public bool Enabled
		{
			// The U1 marshalling makes Enabled a one-byte boolean both as a return value and as a
			// setter parameter.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		/// <summary>
		/// Both events use plain EventHandler, so handlers receive only a sender and an EventArgs
		/// with no data about what changed.
		/// </summary>
		public event EventHandler DictionaryModified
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

		public event EventHandler ObjectModified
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
		/// A subclass overrides this to release its own resources. The disposing argument is true
		/// on the call from Dispose(), so work inside the if block runs on explicit disposal.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		/// <summary>
		/// Calling GC.SuppressFinalize after Dispose(true) keeps a finalizer from repeating cleanup
		/// that explicit disposal has already done.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
