/*
 * Sealed DbObjectCollection built over a native observable collection, adding nothing of its own.
 */
using System.Reflection;

namespace Solvania.Renvevel.Windows.Data;

[DefaultMember("Item")]
public sealed class LayerRecordCollection : DbObjectCollection
{
	internal unsafe LayerRecordCollection(GcDiObservableCollection* pImp)
		: base(pImp)
	{
	}
}
