/*
 * A counter that cycles through 0 to Max - 1, setting HasWrapped and notifying an optional
 * observer each time it returns to 0. Since HandleWrapped simply increments, instances can be
 * chained so each wrap carries into the next. With Max 3, three Increment calls give 1, 2, 0 and
 * fire one carry.
 */
using System;

namespace Solletra.Collections.Iterators
{
    public class Int32ChainableWrappingIncrementer : IWrappingIncrementer, IIncrementer, IWrappedObserver
    {
        public int Current;
        public int Max;
        public IWrappedObserver WrappedObserver;

        bool _hasWrapped;

        public Int32ChainableWrappingIncrementer(int max)
            : this(max, null)
        {
        }

        public Int32ChainableWrappingIncrementer(int max, IWrappedObserver wrappedObserver)
        {
            // Max 1 is allowed, and then every increment wraps straight back to 0.
            if (max < 1)
            {
                throw new ArgumentException(
                    $"{typeof(Int32ChainableWrappingIncrementer).Name} requires a {nameof(max)} of at least 1");
            }

            Current = 0;
            Max = max;
            WrappedObserver = wrappedObserver;

            _hasWrapped = false;
        }

        public void Increment()
        {
            Current++;

            if (Current == Max)
            {
                Current = 0;
                // HasWrapped stays true after the first wrap; nothing here resets it.
                _hasWrapped = true;

                if (WrappedObserver != null)
                {
                    WrappedObserver.HandleWrapped();
                }
            }
        }

        public bool HasWrapped => _hasWrapped;

        #region IWrappedObserver Members

        public void HandleWrapped()
        {
            Increment();
        }

        #endregion
    }
}
