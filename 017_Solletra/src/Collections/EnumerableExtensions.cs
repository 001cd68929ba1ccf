/*
 * Extension methods over sequences and lists. They cover eager side-effect loops that return the
 * same sequence, a reflection-based copy of items into a DataTable, a lower-bound binary search,
 * two ordered converters that dispose their intermediate objects when an item fails, subset
 * enumeration, and string joining helpers. Most methods stand alone. The char Join and the list
 * formatter build on the string Join. Both converters record each item's index, intermediate and
 * result in a bag, so that a failure can dispose every intermediate already stored before the
 * exception is rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Solletra.Collections
{
    public static class EnumerableExtensions
    {
        /// <summary>
        ///     For each.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="action">The action.</param>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // Enumerates source at once and returns the same instance, so a lazy source is
            // enumerated again by whoever consumes the returned value.
            foreach (var item in source)
            {
                action(item);
            }

            return source;
        }

        /// <summary>
        ///     For each non null.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="action">The action.</param>
        public static IEnumerable<T> ForEachNonNull<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                // Null items are skipped; for a non-nullable value type T this check is always
                // true.
                if (item != null)
                {
                    action(item);
                }
            }

            return source;
        }

        /// <summary>
        ///     To the data table.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="tableName">        Name of the table.</param>
        /// <exception cref="InvalidOperationException">The DataTable name must be specified.</exception>
        public static DataTable ToDataTable<T>(this IEnumerable<T> collection, string tableName)
        {
            SnAssert.NotNull(collection, tableName);

            if (tableName.Length == 0)
            {
                throw new InvalidOperationException("The DataTable name must be specified.");
            }

            var result = new DataTable(tableName);

            // The same property array drives both column creation and row filling, so cells line
            // up with columns by property name.
            var propertyInfos = typeof(T).GetProperties();

            foreach (var property in propertyInfos)
            {
                if (property.CanRead)
                {
                    // A Nullable<X> property becomes a column of type X, because DataColumn does
                    // not accept Nullable types; nulls are stored as DBNull below.
                    result.Columns.Add(property.Name,
                        Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                }
            }

            foreach (var item in collection)
            {
                var row = result.NewRow();

                foreach (var property in propertyInfos)
                {
                    if (property.CanRead)
                    {
                        // A null property value is written as DBNull.Value, the DataRow marker for
                        // a missing cell.
                        row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                    }
                }

                result.Rows.Add(row);
            }

            return result;
        }

        /// <summary>
        ///     Finds the first index greater than or equal to.
        /// </summary>
        /// <param name="sortedCollection"> The source.</param>
        /// <param name="key">   The key.</param>
        public static int FindFirstIndexGreaterThanOrEqualTo<T>(this IList<T> sortedCollection, T key)
            where T : IComparable<T>
        {
            // This is a lower-bound search over the half-open range [low, high) of an ascending
            // list; it returns the first index whose element is >= key, or Count if all elements
            // are smaller. For [1, 3, 3, 7] and key 3: middle 2 gives high 2, middle 1 gives high
            // 1, middle 0 holds 1 so low becomes 1, and 1 is returned. For key 8 the result is 4.
            var low = 0;
            var high = sortedCollection.Count;

            while (high > low)
            {
                var middle = (low + high) / 2;
                if (sortedCollection[middle].CompareTo(key) >= 0)
                {
                    high = middle;
                }
                else
                {
                    low = middle + 1;
                }
            }

            return high;
        }

        /// <summary>
        ///     Note that we preserve the input order in the returned sequence, whereas a naive Parallel.For() call
        ///     would not, causing differences between the non-multithreaded version.
        /// </summary>
        public static List<TResult>
            SafeParallelConvert<TInput, TDisposable, TResult>(this IEnumerable<TInput> input,
                Func<TInput, TDisposable> intermediateConverter,
                Func<TInput, TDisposable, TResult> resultConverter)
            where TDisposable : class, IDisposable
        {
            // ConcurrentBag is used because PLINQ workers add to it from several threads.
            var allResults =
                new ConcurrentBag<Tuple<int, TDisposable, TResult>>(); // First item is input order, used for sorting

            try
            {
                // ToArray forces every item to run inside this try, so a failure in any worker
                // surfaces in the catch below, wrapped by PLINQ in an AggregateException.
                return input
                    .AsParallel()
                    .Select((x, i) =>
                    {
                        TDisposable intermediateResult = default(TDisposable);

                        try
                        {
                            intermediateResult = intermediateConverter(x);

                            var result = Tuple.Create(i, intermediateResult,
                                resultConverter(x, intermediateResult));

                            allResults.Add(result);

                            return result;
                        }
                        catch (Exception ex)
                        {
                            SnTrace.WriteLine(ex);

                            // If resultConverter throws, this item's intermediate never reached
                            // the bag, so it is disposed here. If intermediateConverter threw, the
                            // variable is still null and nothing is disposed.
                            intermediateResult?.Dispose();

                            throw;
                        }
                    })
                    .ToArray()
                    .OrderBy(x => x.Item1)
                    .Select(x => x.Item3)
                    .ToList();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);

                // Each stored intermediate is disposed in its own try, so one failing Dispose does
                // not stop the rest; the first exception is then rethrown. On success the
                // intermediates are left undisposed.
                foreach (var resultTuple in allResults)
                {
                    try
                    {
                        resultTuple.Item2.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        SnTrace.WriteLine(ex2);
                    }
                }

                throw;
            }
        }

        public static List<TResult>
            SafeSequentialConvert<TInput, TDisposable, TResult>(this IEnumerable<TInput> input,
                Func<TInput, TDisposable> intermediateConverter,
                Func<TInput, TDisposable, TResult> resultConverter)
            where TDisposable : class, IDisposable
        {
            // Uses the same bookkeeping as the parallel version, but items run one at a time in
            // input order, so the sort by index leaves the order unchanged and exceptions arrive
            // unwrapped.
            var allResults =
                new ConcurrentBag<Tuple<int, TDisposable, TResult>>(); // First item is input order, used for sorting

            try
            {
                return input
                    .Select((x, i) =>
                    {
                        TDisposable intermediateResult = default(TDisposable);

                        try
                        {
                            intermediateResult = intermediateConverter(x);

                            var result = Tuple.Create(i, intermediateResult,
                                resultConverter(x, intermediateResult));

                            allResults.Add(result);

                            return result;
                        }
                        catch (Exception ex)
                        {
                            SnTrace.WriteLine(ex);

                            intermediateResult?.Dispose();

                            throw;
                        }
                    })
                    .ToArray()
                    .OrderBy(x => x.Item1)
                    .Select(x => x.Item3)
                    .ToList();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);

                foreach (var resultTuple in allResults)
                {
                    try
                    {
                        resultTuple.Item2.Dispose();
                    }
                    catch (Exception ex2)
                    {
                        SnTrace.WriteLine(ex2);
                    }
                }

                throw;
            }
        }

        public static IEnumerable<IEnumerable<T>> GetAllCombinations<T>(this IEnumerable<T> enumerable)
        {
            var list = enumerable.ToList();
            // There are 2^n subsets, one per mask i; the n-digit binary form of i selects index k
            // when its kth character from the left is '1'. For [a, b, c], i = 5 gives "101",
            // indices 0 and 2, so the subset [a, c]; i = 0 yields the empty subset.
            var newListAmount = Math.Pow(2, list.Count());

            for (var i = 0; i < newListAmount; i++)
            {
                var indexList = Convert.ToString(i, 2).PadLeft(list.Count(), '0').Select((character, index) =>
                    character == '1'
                        ? index
                        : -1);
                // Each yielded subset is a lazy query over the captured list, evaluated only when
                // the caller enumerates it.
                var newList = indexList.Where(index => index != -1).Select(index => list[index]);
                yield return newList;
            }
        }

        public static string Join<T>(this IEnumerable<T> list, string delimiter)
        {
            return string.Join(delimiter, list);
        }

        public static string Join<T>(this IEnumerable<T> list, char delimiter)
        {
            return list.Join(delimiter.ToString());
        }

        public static string ToDisplayableStringList<T>(this IEnumerable<T> list, string conjuction = "and")
        {
            // The sequence is enumerated several times, so it must yield the same items each time.
            // Three or more items get a comma before the conjunction, so [x, y, z] gives "x, y,
            // and z", and an empty sequence throws.
            var totalNumber = list.Count();

            switch (totalNumber)
            {
                case 0:
                    throw new ArgumentException("List cannot be null when creating displayable string list");
                case 1:
                    return list.Single().ToString();
                case 2:
                    return list.Join(" " + conjuction + " ");
                default:
                    return $"{list.Take(totalNumber - 1).Join(", ")}, {conjuction} {list.Last()}";
            }
        }
    }
}
