/*
 * Lazy sequence helpers: an integer range, repeating a value, and Distinct keyed on a selector's
 * result through DynamicComparer, which compares and hashes the selected values with the default
 * comparer.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Solletra.SystemNamespaceExtensions
{
	public static class Sequence
	{
		public static IEnumerable<int> RangeInt32(int start, int count)
		{
			// A zero or negative count yields nothing.
			for (int i = start; i < start + count; ++i)
				yield return i;
		}

		public static IEnumerable<T> Repeat<T>(this T value, int count)
		{
			for (int i = 0; i < count; ++i)
				yield return value;
		}

		public class DynamicComparer<T, TResult> : IEqualityComparer<T>
		{
			private readonly Func<T, TResult> _selector;

			public DynamicComparer(Func<T, TResult> selector)
			{
				_selector = selector;
			}

			/// <summary>
			/// Null selector results are treated as equal to each other.
			/// </summary>
			public bool Equals(T x, T y)
			{
				TResult u = _selector(x);
				TResult v = _selector(y);
				return EqualityComparer<TResult>.Default.Equals(u, v);
			}

			/// <summary>
			/// Hashes the same selected value that Equals compares, so items judged equal always
			/// share a hash code.
			/// </summary>
			public int GetHashCode(T obj)
			{
				return EqualityComparer<TResult>.Default.GetHashCode(_selector(obj));
			}
		}

		public static IEnumerable<TSource> Distinct<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> comparer)
		{
			return source.Distinct(new DynamicComparer<TSource, TResult>(comparer));
		}
	} // End class.
} // End namespace.
