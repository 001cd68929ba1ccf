/*
 * Finds the Scan row recorded at a given scan time.
 */
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class ScansTableWrap
    {
        private System.Data.Linq.Table<Scan> Table;

        public ScansTableWrap(System.Data.Linq.Table<Scan> aTable)
        {
            SnAssert.NotNull(aTable);
            this.Table = aTable;
        }

        public Scan GetScan(DateTime sdt)
        {
            // Needs an exact DateTime match and returns null when none exists. With several
            // matches the query has no ordering, so the database decides which row comes first.
            return this.Table.Where(s => s.ScanDateTime == sdt).FirstOrDefault();
        }
    }
}
