/*
 * A list of Swells that renders as space-separated labels in a chosen order. Its comparer sorts by
 * a primary axis, row or column, then by the other axis.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class SwellList : List<Swell>
    {
        public SwellList()
        {
        }

        public SwellList(IEnumerable<Swell> swells) : base(swells)
        {
        }

        /// <summary>
        /// Each SwellState becomes a Swell through the state constructor.
        /// </summary>
        public SwellList(List<SwellState> list) : this(list.Select(l=>new Swell(l)))
        {
        }

        /// <summary>
        /// Example:  A1 B1 C5 D10
        /// </summary>
        public override string ToString()
        {
            // Sorts the list itself in place before building the text, so ToString changes element
            // order. For example, B1, A2 becomes "A2 B1".
            Sort();

            var sb = new StringBuilder();
            foreach (var s in this)
            {
                sb.Append(s + " ");
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Sorts by row
        /// </summary>
        public new void Sort()
        {
            base.Sort(new SwellComparer());
        }

        public void Sort(SortBy sortBy)
        {
            base.Sort(new SwellComparer(sortBy));
        }

        public class SwellComparer : IComparer<Swell>
        {
            private SortBy sortBy;

            public SwellComparer() : this(SortBy.Row)
            {
            }

            public SwellComparer(SortBy sortBy)
            {
                this.sortBy = sortBy;
            }

            /// <summary>
            /// Trace with sortBy Column: B1 (1,0) against A2 (0,1) compares columns 0 and 1, so B1
            /// comes first. A SortBy value not handled in the switch leaves firstCompare at 0 and
            /// falls through to a row-only comparison.
            /// </summary>
            public int Compare(Swell left, Swell right)
            {
                var firstCompare = 0;
                switch (this.sortBy)
                {
                    case SortBy.Row:
                        firstCompare = left.RowZeroBased.CompareTo(right.RowZeroBased);
                        break;
                    case SortBy.Column:
                        firstCompare = left.ColumnZeroBased.CompareTo(right.ColumnZeroBased);
                        break;
                }
                if (firstCompare != 0)
                {
                    return firstCompare;
                }

                switch (this.sortBy)
                {
                    case SortBy.Row:
                        return left.ColumnZeroBased.CompareTo(right.ColumnZeroBased);
                    case SortBy.Column:
                        return left.RowZeroBased.CompareTo(right.RowZeroBased);
                }
                return left.RowZeroBased.CompareTo(right.RowZeroBased);
            }
        }
    }
}
