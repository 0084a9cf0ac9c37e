/*
 * Create, ParentType and DisposeManaged throw a runtime exception with
 * ErrorStatus.NotImplementedYet, so Dispose() throws as well, and the constructor ignores its
 * argument.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data
{
	public class SubEntity : IDisposable
	{
		public static SubEntity Create(FullSubentityPath path)
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		private protected SubEntity(Type parentType)
		{
		}

		private void DisposeManaged()
		{
			throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Dispose(false) returns without doing anything.
			if (disposing)
			{
				DisposeManaged();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize((object)this);
		}

		public Type ParentType
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
		}
	}
}
