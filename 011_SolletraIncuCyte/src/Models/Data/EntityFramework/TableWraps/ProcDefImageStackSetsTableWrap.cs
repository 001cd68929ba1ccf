/*
 * Wraps the ProcDefImageStackSet table and fetches one set by ID, optionally requiring it to
 * exist.
 */
using Solletra.IncuCyte.Models.Domain;
using System.Data.Linq;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps {
    public class ProcDefImageStackSetsTableWrap {
        private Table<ProcDefImageStackSet> Table;

        public ProcDefImageStackSetsTableWrap(Table<ProcDefImageStackSet> aTable) {
            SnAssert.NotNull(aTable);

            this.Table = aTable;
        }

        /// <summary>
        /// With asserted true a missing ID throws IncuCyteException naming that ID; with asserted
        /// false a missing ID yields null, so the caller must check.
        /// </summary>
        public ProcDefImageStackSet GetProcDefImageStackSet(int procDefImageStackSetID, bool asserted)
		{
            ProcDefImageStackSet stack = this.Table.Where(ss => ss.ProcDefImageStackSetID == procDefImageStackSetID).FirstOrDefault();

            if (asserted && stack == null) {
                throw new IncuCyteException($"Could not find ProcDefImageStackSet with ID {procDefImageStackSetID}.");
            }

			return stack;
		}
    }
}
