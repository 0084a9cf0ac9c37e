using System.Collections.Generic;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data;

public partial class EnumItemCollection
{
	/// <summary>
	/// Wraps the native enumeration collection; its reactor reports the current item.
	/// </summary>
	internal unsafe EnumItemCollection(GcDiObservableEnumCollection* pImp)
	{
		mList = new List<NewDataItem>();
		mpEnumCollection = pImp;
		mpEnumItemCollectionReactor = Module1.AddEnumCollectionReactor(pImp, this);
	}

	/// <summary>
	/// The collection of the values of a native enumeration; the lineweights get their own kind.
	/// Null when the host has no collection for it.
	/// </summary>
	internal static unsafe EnumItemCollection CreateCollection(global::IGcRxEnumeration* pEnum)
	{
		GcDiObservableEnumCollection* pImp = Module1.GetEnumCollection(pEnum);
		if (pImp == null)
		{
			return null;
		}
		if (Module1.IsLineWeightEnumeration(pEnum))
		{
			return new LineWeightCollectionInternal(pImp);
		}
		return new EnumItemCollection(pImp);
	}

	public IEnumerator<ICustomTypeDescriptor> GetEnumerator()
	{
		foreach (NewDataItem item in mList)
		{
			yield return item;
		}
	}

	/// <summary>
	/// Destructor body: detaches the reactor from the native collection.
	/// </summary>
	private unsafe void DetachCollectionReactor()
	{
		if (mpEnumItemCollectionReactor != null)
		{
			Module1.RemoveEnumCollectionReactor(mpEnumItemCollectionReactor);
			mpEnumItemCollectionReactor = null;
		}
	}
}
