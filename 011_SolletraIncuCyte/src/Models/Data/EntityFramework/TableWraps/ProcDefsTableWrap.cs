/*
 * Wraps the ProcDef table with lookups by ID, a first-row fetch, a filter for rows that are not
 * job copies, and a job-type lookup. The asserted flag chooses between throwing
 * ProcDefNotFoundException and returning null.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps	{
    public class ProcDefsTableWrap {
        private Table<ProcDef> Table;

        public ProcDefsTableWrap(Table<ProcDef> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        public ProcDef GetProcDef(int procDefID, bool asserted)
		{
            ProcDef procDef = this.Table.Where(pd => pd.ProcDefID == procDefID).FirstOrDefault();

			if (asserted && procDef == null)
			{
				throw new ProcDefNotFoundException("ProcDef ID={0} not found.", procDefID);
			}

			return procDef;
		}

		/// <summary>
		/// Returns an arbitrary row, since no ordering is applied; throws only when asserted is
		/// true and the table is empty.
		/// </summary>
		public ProcDef GetFirstOrDefault(bool asserted)
		{
            ProcDef procDef = this.Table.Select(pd => pd).FirstOrDefault();

			if (asserted && procDef == null)
			{
				throw new ProcDefNotFoundException("No ProcDefs found.");
			}

			return procDef;
		}

		public IEnumerable<ProcDef> GetAllNonJobProcDefs()
		{
            // Keeps rows whose AlysJobCopy is false. The query is deferred and runs when
            // enumerated.
            IEnumerable<ProcDef> nonJobProcDefs = this.Table.Where(s => !s.AlysJobCopy);

            return nonJobProcDefs;
		}

        public int GetJobTypeIdFromProcDefID(int procDefID) 
        {
            // Single throws InvalidOperationException when no row or more than one row has this
            // ID, so unlike GetProcDef there is no null result.
            return this.Table.Where(p => p.ProcDefID == procDefID).Select(p => p.JobTypeID).Single();
        }
    }
}
