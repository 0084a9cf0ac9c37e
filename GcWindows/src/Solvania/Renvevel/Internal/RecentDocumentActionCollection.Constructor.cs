/*
 * The internal constructor gives its base class a new empty List<T>, then throws Runtime.Exception
 * with ErrorStatus.NotImplementedYet.
 */
using System.Collections.Generic;

namespace Solvania.Renvevel.Internal
{
	public sealed partial class RecentDocumentActionCollection<T>
	{
		internal RecentDocumentActionCollection()
			: base(new List<T>())
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}
