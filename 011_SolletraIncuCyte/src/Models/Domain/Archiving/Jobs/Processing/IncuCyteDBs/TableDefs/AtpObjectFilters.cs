/*
 * Follows job to ProcDefID, then to the AtpObjectFilterID of the first matching AtpProcDefs row,
 * and selects that AtpObjectFilters entry; a missing link at any step yields no rows.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AtpObjectFilters : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            return "select {0} from AtpObjectFilters where AtpObjectFilterID = (select top 1 AtpObjectFilterID from AtpProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + "))";
        }
    }
}
