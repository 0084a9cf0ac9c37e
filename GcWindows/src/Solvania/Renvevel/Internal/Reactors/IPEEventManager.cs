/*
 * Declares the argument type and the manager for IPE notifications. IPEEventArgs exposes an Entity
 * and an exit status. IPEEventManager has only a private constructor and a static Instance method,
 * offers the IPEWillStart and IPEEnded events, and has two public methods that take a mode integer
 * and a contents string.
 */
using System;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
namespace Solvania.Renvevel.Internal.Reactors
{
	public sealed class IPEEventArgs : EventArgs
	{
		/// <summary>
		/// Values 0 to 6 are given explicitly. Quit is 0, which is also the value of an
		/// uninitialized field of this enum type.
		/// </summary>
		public enum IPEExitStatus
		{
			Quit = 0,
			MTextCreated = 1,
			TextCreated = 2,
			TableCell = 3,
			TextStringCreated = 4,
			MTextEdited = 5,
			ExtraTextCreated = 6
		}

		public IPEEventArgs()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Entity and ExitStatus are get-only, so a handler cannot change what it receives.
		/// </summary>
		public Entity Entity => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		public IPEExitStatus ExitStatus => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}
	public class IPEEventManager
	{
		public static IPEEventManager Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// IPEEnded and IPEWillStart share the IPEEventHandler delegate type, so one handler method
		/// can subscribe to both.
		/// </summary>
		public event IPEEventHandler IPEEnded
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

		public event IPEEventHandler IPEWillStart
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

		private IPEEventManager()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// iMode is a plain int rather than an enum, so nothing in the signature limits its range.
		/// </summary>
		public void invokeSetIPEMacroMode(int iMode)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public void invokeSetIPEString(string contents)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}
