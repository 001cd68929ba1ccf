/*
 * List-backed collection that skips duplicates using List.Contains with default equality, so each
 * Add scans the list linearly. Items keep insertion order until Sort is called, and Values exposes
 * the live list rather than a copy.
 */
using System.Collections.Generic;
using System.Linq;


namespace Solletra.Collections
{
    public class Set<T>
    {
        public Set()
        {
            _values = new List<T>();
        }

        public Set(IEnumerable<T> values)
            : this()
        {
            AddRange(values);
        }

        public IEnumerable<T> Values
        {
            get { return _values; }
        }

        public int Count
        {
            get { return _values.Count; }
        }

        public void AddRange(IEnumerable<T> ints)
        {
            foreach(T i in ints)
            {
                Add(i);
            }
        }

        public void Add(T i)
        {
            // Adding 3, 1, 3 leaves two items, in the order 3 then 1.
            if (!_values.Contains(i))
            {
                _values.Add(i);
            }
        }

        public void Sort()
        {
            Sort(Comparer<T>.Default);
        }

        public void Sort(IComparer<T> comparer)
        {
            _values.Sort(comparer);
        }

        private List<T> _values;
    }
}
