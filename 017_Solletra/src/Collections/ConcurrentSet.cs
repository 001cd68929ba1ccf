/*
 * Set built on a ConcurrentDictionary whose keys are the members and whose values are always null.
 * TryAdd returns false for a duplicate, TryRemove returns false for an absent item, and
 * enumeration yields the keys.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;


namespace Solletra.Collections
{
    public class ConcurrentSet<T> : IEnumerable<T>
    {

        private readonly ConcurrentDictionary<T, object> _data = new ConcurrentDictionary<T, object>();
        public IEnumerator<T> GetEnumerator()
        {
            return _data.Select(x=>x.Key).GetEnumerator();
        }

        public bool TryAdd(T item)
        {
           return _data.TryAdd(item, null);
        }

        public bool TryRemove(T item)
        {
            return _data.TryRemove(item, out object o);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
