using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ProcDefImageStackUnmixes : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            // Follows job, then ProcDef, then image stack set, then image stack; every image stack
            // in the set is matched.
            return "select {0} from ProcDefImageStackUnmixes where ProcDefImageStackID in (select ProcDefImageStackID from ProcDefImageStacks where ProcDefImageStackSetID = (select top 1 ProcDefImageStackSetID from ProcDefs where ProcDefID = (select ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + ")))";
        }
    }
}
