/*
 * A DataItemCollection over a native collection whose items are generated from names.
 */
using System.Reflection;

namespace Solvania.Renvevel.Windows.Data;

[DefaultMember("Item")]
public class NamedObjectCollection : DataItemCollection
{
	internal unsafe NamedObjectCollection(GcDiObservableCollection* pImp)
		: base(pImp)
	{
	}

	private protected virtual unsafe NewDataItem GenerateDataItem(sbyte* name)
	{
		// The native name is read up to its terminating null byte, and the item gets a null value.
		return new NewDataItem(new string(name), null);
	}
}
