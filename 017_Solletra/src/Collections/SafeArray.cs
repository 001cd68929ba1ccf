/*
 * Sparse index-to-value map read like an array. Any index, negative ones included, can be read,
 * and unset indexes return the default value instead of throwing. Enumeration yields only stored
 * values, in dictionary order rather than by index.
 */
using System.Collections;
using System.Collections.Generic;

namespace Solletra.Collections
{
    public class SafeArray<T> : IEnumerable<T>
    {
        private readonly T _defaultValue;
        private readonly Dictionary<int, T> _data = new Dictionary<int, T>();


        public SafeArray()
            : this(default)
        {
        }


        public SafeArray(T defaultValue)
        {
            _defaultValue = defaultValue;
        }


        public T this[int index]
        {
            get => _data.TryGetValue(index, out T val) ? val : _defaultValue;
            set => _data[index] = value;
        }


        public IEnumerator<T> GetEnumerator() => _data.Values.GetEnumerator();


        public bool HasValue(int index) => _data.ContainsKey(index);


        /// <summary>
        /// Fills slots 0 to length-1 and uses the default for gaps, leaving out entries below 0 or
        /// at or above length. With only [2] = 7 set and default -1, ToArray(4) gives -1, -1, 7,
        /// -1.
        /// </summary>
        public T[] ToArray(int length)
        {
            var retVal = new T[length];

            for (var i = 0; i < length; i++)
            {
                retVal[i] = this[i];
            }

            return retVal;
        }


        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
