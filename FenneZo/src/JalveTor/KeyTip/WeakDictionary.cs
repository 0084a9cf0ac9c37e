/*
 * A dictionary whose keys are held by weak references and compared by identity; the values are
 * held normally. An entry goes when its key is collected. Keys is a snapshot of the live keys.
 */
using System.Collections.Generic;

namespace Solvania.JalveTor.KeyTip
{
    /// <summary>
    /// Entries live in one list and are searched from the start on every lookup, set and removal,
    /// so each costs time in step with the list's length, dead entries included. IndexOf is the
    /// shared search: it matches by ReferenceEquals, so two equal but distinct keys get separate
    /// entries. Entries whose key was collected stay in the list until Keys is read.
    /// </summary>
    internal class WeakDictionary<TKey, TValue> where TKey : class
    {
        private readonly List<KeyValuePair<WeakReference<TKey>, TValue>> _entries = new List<KeyValuePair<WeakReference<TKey>, TValue>>();

        public TValue this[TKey key]
        {
            get
            {
                int index = IndexOf(key);
                if (index < 0)
                {
                    throw new KeyNotFoundException();
                }
                return _entries[index].Value;
            }
            set
            {
                int index = IndexOf(key);
                // A new weak reference is built even when the key already has an entry, so
                // replacing a value keeps the entry's place in the list.
                KeyValuePair<WeakReference<TKey>, TValue> entry = new KeyValuePair<WeakReference<TKey>, TValue>(new WeakReference<TKey>(key), value);
                if (index < 0)
                {
                    _entries.Add(entry);
                }
                else
                {
                    _entries[index] = entry;
                }
            }
        }

        public bool ContainsKey(TKey key)
        {
            return IndexOf(key) >= 0;
        }

        public bool Remove(TKey key)
        {
            int index = IndexOf(key);
            if (index < 0)
            {
                return false;
            }
            _entries.RemoveAt(index);
            return true;
        }

        /// <summary>The live keys; entries whose key was collected are dropped.</summary>
        public ICollection<TKey> Keys
        {
            get
            {
                List<TKey> keys = new List<TKey>(_entries.Count);
                // One pass both copies the live keys out and drops entries whose target is gone;
                // the returned list is new, so changing it leaves the dictionary as it is.
                _entries.RemoveAll(entry =>
                {
                    TKey key;
                    if (entry.Key.TryGetTarget(out key))
                    {
                        keys.Add(key);
                        return false;
                    }
                    return true;
                });
                return keys;
            }
        }

        private int IndexOf(TKey key)
        {
            for (int i = 0; i < _entries.Count; i++)
            {
                TKey target;
                // TryGetTarget fails for a collected key, so such an entry never matches and is
                // only skipped here.
                if (_entries[i].Key.TryGetTarget(out target) && ReferenceEquals(target, key))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
