/*
 * Builds, on first request, a list of NewDataItem entries for an enum type, pairing each value's
 * converter display string with the value itself, and caches it by Type. The string indexer
 * resolves the type from colon-separated text before the lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data;

internal class EnumeratedTypes : ILookup<IList<NewDataItem>>
{
	public readonly Dictionary<Type, IList<NewDataItem>> mEnums = new Dictionary<Type, IList<NewDataItem>>();

	public EnumeratedTypes()
	{
	}

	public IList<NewDataItem> GetEnumeratedType(Type type)
	{
		List<NewDataItem> list = null;
		if (!mEnums.TryGetValue(type, out var value))
		{
			// Enum.GetValues throws ArgumentException when the type is not an enum.
			Array values = Enum.GetValues(type);
			list = new List<NewDataItem>(values.Length);
			TypeConverter converter = TypeDescriptor.GetConverter(type);
			IEnumerator enumerator = values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					list.Add(new NewDataItem(converter.ConvertToString(current), current));
				}
			}
			finally
			{
				if (enumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			// The cache keeps a read-only wrapper, which later calls for the same type return.
			mEnums.Add(type, list.AsReadOnly());
			value = list;
		}
		GC.KeepAlive(this);
		return value;
	}

	public virtual IList<NewDataItem> this[string type]
	{
		get
		{
			// Example: "A:B" becomes "B,A" and "A" stays "A"; segments after the second are
			// ignored. When Type.GetType finds nothing it returns null, and the dictionary lookup
			// then throws ArgumentNullException.
			string[] array = type.Split(':');
			string text = "";
			if (array.Length > 1)
			{
				text = array[1] + ",";
			}
			text += array[0];
			IList<NewDataItem> enumeratedType = GetEnumeratedType(Type.GetType(text));
			GC.KeepAlive(this);
			return enumeratedType;
		}
	}
}
