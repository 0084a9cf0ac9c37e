/*
 * Declares the argument type and the manager for UCS notifications. UcsEventArgs carries a single
 * Matrix3d value. UcsEventManager has a private constructor and a static accessor, and offers
 * three events that share UcsEventHandler: DynamicOriginUpdate, UcsChanged and UcsWillChange.
 */
using System;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
namespace Solvania.Renvevel.Internal.Reactors
{
	public sealed class UcsEventArgs : EventArgs
	{
		public UcsEventArgs()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Matrix3dValue is get-only, so handlers read the matrix but cannot replace it.
		/// </summary>
		public Matrix3d Matrix3dValue => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}
	public class UcsEventManager
	{
		private UcsEventManager()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// The accessor is spelled in lower case here, unlike Instance on the other managers in
		/// this namespace. Because C# names are case-sensitive, callers must use this exact
		/// spelling.
		/// </summary>
		public static UcsEventManager instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// All three events share UcsEventHandler, so one handler method can subscribe to any of
		/// them and can tell them apart only by which one it was attached to.
		/// </summary>
		public event UcsEventHandler DynamicOriginUpdate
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

		public event UcsEventHandler UcsChanged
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

		public event UcsEventHandler UcsWillChange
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
