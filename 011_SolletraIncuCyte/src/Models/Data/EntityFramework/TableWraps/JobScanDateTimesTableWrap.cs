/*
 * Wraps the AlysJobScanDateTime table and finds the earliest scan time recorded for one job.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
	using System;
	using System.Data.Linq;
	using System.Linq;

	public class JobScanDateTimesTableWrap
	{
		private Table<AlysJobScanDateTime> Table;

		public JobScanDateTimesTableWrap(Table<AlysJobScanDateTime> aTable)
		{
			SnAssert.NotNull(aTable);

			this.Table = aTable;
		}

		public DateTime GetMin(int jobID)
		{
			// Filters to the job's rows and takes the minimum ScanDateTime, computed by the query
			// rather than in memory.
			return this.Table.Where(jsdt => jsdt.AlysJobID == jobID).Select(jsdt => jsdt.ScanDateTime).Min();
		}
	}
}
