/*
 * Selects SphInvProcDefs rows for the ProcDefID of the predicate's job; the top 1 subquery gives
 * one value, and NULL for an unknown job, matching no rows.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class SphInvProcDefs : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            return "select {0} from SphInvProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID=" + predicate.SqlValue + ")";
        }
    }
}
