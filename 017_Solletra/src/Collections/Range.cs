/*
 * Stores a start and an end of any IComparable type and tests membership, with the inclusive flag
 * deciding whether the endpoints count. The constructor rejects null endpoints and a start after
 * the end, so every instance has start at or before end.
 */
using System;

namespace Solletra.Collections
{
    public class Range<T> : IRange<T> where T : IComparable<T>
    {

        T _start;
        T _end;
        bool _isInclusive;

        public Range(T start, T end, Boolean isInclusive)
        {
            if (start == null)
                throw new ArgumentNullException();
            if (end == null)
                throw new ArgumentNullException();
            // Any positive CompareTo result means start > end and is rejected.
            if (start.CompareTo(end) > 0)
                throw new ArgumentException("Start cannot be greater than end");
            _start = start;
            _end = end;
            _isInclusive = isInclusive;
        }

        public T Start
        {
            get
            {
                return _start;
            }
        }

        public T End
        {
            get
            {
                return _end;
            }
        }

        public Boolean IsInclusive
        {
            get
            {
                return _isInclusive;
            }
        }

        /// <summary>
        /// A null value is never contained. For integers 1 to 5, the inclusive form contains 1
        /// through 5, and the exclusive form contains only 2 through 4.
        /// </summary>
        public Boolean Contains(T value)
        {
            if (value == null)
                return false;
            else if (IsInclusive)
            {
                if (Start.CompareTo(value) <= 0 && End.CompareTo(value) >= 0)
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // Exclusive: endpoints are left out, and only the sign of CompareTo is used;
                // a degenerate range with start equal to end contains nothing.
                if (Start.CompareTo(value) < 0 && End.CompareTo(value) > 0)
                {
                    return true;
                }
                else
                    return false;
            }
        }
    }
}
