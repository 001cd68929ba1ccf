/*
 * Follows job to ProcDefID, then to the ProcDefImageStackSetID of the first ProcDefs row found,
 * and selects that set's ProcDefImageStackSetColors rows; an unknown job selects nothing.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ProcDefImageStackSetColors : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            return "select {0} from ProcDefImageStackSetColors where ProcDefImageStackSetID = (select top 1 ProcDefImageStackSetID from ProcDefs where ProcDefID = (select ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
        }
    }
}
