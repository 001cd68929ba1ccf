/*
 * Orders ScanDateTimes by their built DateTime. Nulls come before all values, and two nulls
 * compare equal. A value whose fields are invalid throws when it is compared.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	/// <summary>
	/// Compares two ScanDateTimes in ascending order, nulls first.
	/// </summary>
	public class ScanDateTimeAscendingComparer : IComparer<ScanDateTime>
	{
        public int Compare(ScanDateTime x, ScanDateTime y)
        {
            if (x==null && y==null) {
                return 0;
            }
            if (x==null && y!=null) {
                return -1;
            }
            if (x!=null && y==null) {
                return 1;
            }
            return x.ToDateTime().CompareTo(y.ToDateTime());
        }
    }
}
