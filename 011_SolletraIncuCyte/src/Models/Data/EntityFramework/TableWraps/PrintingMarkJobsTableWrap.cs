/*
 * Reads the PrintingMarkJob table to find the current printing mark job, which is the row with the
 * highest PrintingMarkJobID.
 */
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class PrintingMarkJobsTableWrap
    {
        private System.Data.Linq.Table<PrintingMarkJob> Table;

        public PrintingMarkJobsTableWrap(System.Data.Linq.Table<PrintingMarkJob> aTable)
        {
            SnAssert.NotNull(aTable);
            this.Table = aTable;
        }

        public PrintingMarkJob GetCurrentPrintingMarkJob()
        {
            // Example: rows with IDs 3, 7 and 5 yield the row with ID 7. An empty table yields
            // null.
            return this.Table.OrderByDescending(j => j.PrintingMarkJobID).FirstOrDefault();
        }
    }
}
