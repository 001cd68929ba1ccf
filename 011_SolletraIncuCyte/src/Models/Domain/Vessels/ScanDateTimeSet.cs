/*
 * Keeps a list of scan times with no duplicates, in insertion order until Sort is called. Every
 * addition path ends in Add(ScanDateTime), which skips nulls and values already present. Values
 * exposes the list only as IEnumerable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	/// <summary>
	/// Guarantees each ScanDateTime is unique.
	/// </summary>
	public class ScanDateTimeSet
	{
        /// <summary>
        /// Backing list. Duplicates are kept out by Add, and Sort reorders it in place.
        /// </summary>
        private List<ScanDateTime> _values;
        
        public ScanDateTimeSet()
        {
            this._values = new List<ScanDateTime>();
        }

        public ScanDateTimeSet(IEnumerable<ScanDateTime> values):this()
        {
            AddRange(values);
        }

        /// <summary>
        /// Seconds are dropped during conversion, so DateTimes in the same minute collapse into one
        /// entry.
        /// </summary>
        public ScanDateTimeSet(IEnumerable<DateTime> values) : this(values.Select(dt=>new ScanDateTime(dt)))
        {
        }

        /// <summary>
        /// IEnumerable, not List--this constraint guarantees Add(), the only
        /// persistence and identity for persistence, is the only chance for persistence.
        /// </summary>
        public IEnumerable<ScanDateTime> Values 
        {
            get { return this._values; }
        }

        public void AddRange(IEnumerable<DateTime> dts)
        {
            var sdts = dts.Select(dt=>new ScanDateTime(dt));
            AddRange(sdts);
        }

        public void Add(DateTime sdt)
        {
            Add(new ScanDateTime(sdt));
        }

        public void AddRange(IEnumerable<ScanDateTime> sdts)
        {
            foreach (var sdt in sdts)
            {
                Add(sdt);
            }
        }

        public void Add(ScanDateTime sdt)
        {
            if (sdt ==null)
            {
                return;
            }
            // Contains uses the five-field Equals and scans the whole list, so each Add is linear
            // in the set's size.
            if (!this._values.Contains(sdt))
            {
                this._values.Add(sdt);
            }
        }

        /// <summary>
        /// Reorders the existing list in place. Later Adds still append at the end and are not kept
        /// sorted.
        /// </summary>
        public void Sort(IComparer<ScanDateTime> comparer)
        {
            _values.Sort(comparer);
        }
    }
}
