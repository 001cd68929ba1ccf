using System;
using System.Collections.Generic;

namespace Solletra.SystemNamespaceExtensions
{
	public static class DictionaryExtensions
	{
		/// <summary>
		/// Removes every entry whose value is in values and returns the number removed.
		/// </summary>
		public static int RemoveAllValues<K,V>(this IDictionary<K,V> instance, ICollection<V> values)
		{
			if (instance.Count <= 0)
			{ return 0; }

			// Find out which objects will be removed before calling remove on them.
			// The remove method will thrown a collection modified event if the
			// instance is modified within a foreach loop.
			List<K> keysToBeRemoved = new List<K>();
			foreach (KeyValuePair<K, V> tuple in instance)
			{
				if (values.Contains(tuple.Value))
				{ keysToBeRemoved.Add(tuple.Key); }
			}

			// Keys are gathered first because removing while enumerating the dictionary would
			// throw.
			return instance.RemoveAll(keysToBeRemoved);
		}

		/// <summary>
		/// Keys that are missing or repeated in keys are not counted, since Remove returns false
		/// for them.
		/// </summary>
		public static int RemoveAll<K, V>(this IDictionary<K, V> instance, ICollection<K> keys)
		{
			if (instance.Count <= 0)
			{ return 0; }

			int elementsRemoved = 0;
			foreach (K key in keys)
			{
				if (instance.Remove(key))
				{ elementsRemoved++; }
			}

			return elementsRemoved;
		}

		public static int RemoveAll<K, V>(this IDictionary<K, V> instance, Predicate<K> match)
		{
			if (instance.Count <= 0)
			{ return 0; }

			// Find out which objects will be removed before calling remove on them.
			// The remove method will thrown a collection modified event if the
			// instance is modified within a foreach loop.
			List<K> keysToBeRemoved = new List<K>();
			foreach (K key in instance.Keys)
			{
				if (match(key))
				{ keysToBeRemoved.Add(key); }
			}

			return instance.RemoveAll(keysToBeRemoved);
		}
	} // End class.
} // End namespace.
