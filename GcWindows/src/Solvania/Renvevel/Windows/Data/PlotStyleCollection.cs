/*
 * Sealed DbObjectCollection built over a native observable collection, adding nothing of its own.
 */
using System.Reflection;

namespace Solvania.Renvevel.Windows.Data;

[DefaultMember("Item")]
public sealed class PlotStyleCollection : DbObjectCollection
{
	internal unsafe PlotStyleCollection(GcDiObservableCollection* pImp)
		: base(pImp)
	{
	}
}
