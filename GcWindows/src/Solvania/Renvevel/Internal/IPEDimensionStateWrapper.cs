/*
 * Wraps a native dimension state held by DisposableWrapper. GetImpObj is the one member here that
 * reaches that state: it turns the stored UnmanagedObject into an IPEDimState pointer for callers
 * in this assembly. Unlike those of IPECharStateWrapper, its properties make no host call.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using System;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Internal
{
	[Wrapper("IPEDimState")]
	public sealed class IPEDimensionStateWrapper : DisposableWrapper, ICloneable
	{
		public Dimension Dimension { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool EnclosedWithParentheses { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool EverythingUnderlined { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool AlternateFound { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool PrimaryFound { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		internal unsafe IPEDimState* GetImpObj()
		{
			IntPtr unmanagedObject = base.UnmanagedObject;
			void* result = unmanagedObject.ToPointer();
			// Holds this wrapper reachable until after UnmanagedObject is read. The returned
			// pointer is only a cast of that handle, so it is null whenever the handle is
			// IntPtr.Zero.
			GC.KeepAlive(this);
			return (IPEDimState*)result;
		}

		protected sealed override void DeleteUnmanagedObject()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public object Clone()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}
