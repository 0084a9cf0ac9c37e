/*
 * A set of objects held by weak references, compared by identity. Objects that have been
 * collected drop out; Count and enumeration see only the live ones. Enumeration walks a snapshot,
 * so the set may be changed while it is enumerated.
 */
using System.Collections;
using System.Collections.Generic;

namespace Solvania.JalveTor.KeyTip
{
    internal class WeakHashSet<T> : IEnumerable<T> where T : class
    {
        private readonly List<WeakReference<T>> _items = new List<WeakReference<T>>();

        public int Count
        {
            get { return Snapshot().Count; }
        }

        public bool Add(T item)
        {
            if (item == null || Contains(item))
            {
                return false;
            }
            _items.Add(new WeakReference<T>(item));
            return true;
        }

        public bool Remove(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
            {
                return false;
            }
            _items.RemoveAt(index);
            return true;
        }

        public bool Contains(T item)
        {
            return IndexOf(item) >= 0;
        }

        public void Clear()
        {
            _items.Clear();
        }

        private int IndexOf(T item)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                T target;
                if (_items[i].TryGetTarget(out target) && ReferenceEquals(target, item))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The live items; entries whose object was collected are dropped.</summary>
        private List<T> Snapshot()
        {
            List<T> live = new List<T>(_items.Count);
            _items.RemoveAll(reference =>
            {
                T target;
                if (reference.TryGetTarget(out target))
                {
                    live.Add(target);
                    return false;
                }
                return true;
            });
            return live;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
