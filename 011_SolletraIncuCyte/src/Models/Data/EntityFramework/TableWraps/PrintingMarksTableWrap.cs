/*
 * Looks up the PrintingMark rows that belong to one vessel.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class PrintingMarksTableWrap
    {
        private System.Data.Linq.Table<PrintingMark> Table;

        public PrintingMarksTableWrap(System.Data.Linq.Table<PrintingMark> aTable)
        {
            SnAssert.NotNull(aTable);
            this.Table = aTable;
        }

        public IEnumerable<PrintingMark> GetPrintingMarksForVessel(int vesselID)
        {
            // The query is deferred: it runs each time the result is enumerated, and it yields an
            // empty sequence when the vessel has no marks.
            return this.Table.Where(p => p.VesselID == vesselID);
        }
    }
}
