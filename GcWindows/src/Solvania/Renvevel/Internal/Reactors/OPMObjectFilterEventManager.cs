/*
 * Declares an argument type that reports an entity name and a Guid class identifier, plus a
 * manager that exposes one OPMObjectFilterChanged event. The manager's one constructor is private,
 * so subscribers reach the event through the static Instance method.
 */
using System;
using Solvania.Renvevel.Runtime;
namespace Solvania.Renvevel.Internal.Reactors
{
	/// <summary>
	/// Both properties are get-only with no setter, so a handler cannot change the name or
	/// identifier it receives.
	/// </summary>
	public sealed class OPMObjectFilterEventArgs : EventArgs
	{
		public OPMObjectFilterEventArgs()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public string EntityName => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

		/// <summary>
		/// EntityCLSID is a System.Guid, a value type, so comparing two of them compares their
		/// contents rather than references.
		/// </summary>
		public Guid EntityCLSID => throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}
	public class OPMObjectFilterEventManager
	{
		public static OPMObjectFilterEventManager Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public event OPMObjectFilterEventHandler OPMObjectFilterChanged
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

		private OPMObjectFilterEventManager()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}
