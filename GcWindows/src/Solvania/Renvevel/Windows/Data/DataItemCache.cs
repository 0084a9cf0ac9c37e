/*
 * Keeps one process-wide map from ObjectId to DataItem: Add registers an item under its id, Remove
 * drops it, and Lookup returns the item or null. Add and Remove ignore null items and items with a
 * null id.
 */
using System.Collections.Generic;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data;

internal class DataItemCache
{
	/// <summary>
	/// Created on the first Add with a non-null id; until then Lookup returns null and Remove does
	/// nothing.
	/// </summary>
	private static Dictionary<ObjectId, DataItem> m_cache;

	public static void Add(DataItem item)
	{
		if (item != null)
		{
			ObjectId objectId = item.ObjectId;
			if (!objectId.IsNull)
			{
				if (null == m_cache)
				{
					m_cache = new Dictionary<ObjectId, DataItem>(new ObjectIdComparer());
				}
				// Dictionary.Add throws ArgumentException when an item with the same id is already
				// cached.
				m_cache.Add(objectId, item);
			}
		}
	}

	public static void Remove(DataItem item)
	{
		if (item != null)
		{
			ObjectId objectId = item.ObjectId;
			if (!objectId.IsNull)
			{
				m_cache?.Remove(objectId);
			}
		}
	}

	public static DataItem Lookup(ObjectId id)
	{
		DataItem value = null;
		if (m_cache == null)
		{
			return null;
		}
		m_cache.TryGetValue(id, out value);
		return value;
	}
}
