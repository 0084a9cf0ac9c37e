// Stand-in for the licensing library's arrays: a count, an indexer and Add.
using System.Collections.Generic;

namespace CppBridge
{
    public class ManagedArray<T>
    {
        private readonly List<T> m_items = new List<T>();

        public int Count()
        {
            return m_items.Count;
        }

        public T this[int index]
        {
            get { return m_items[index]; }
        }

        public void Add(T item)
        {
            m_items.Add(item);
        }
    }
}
