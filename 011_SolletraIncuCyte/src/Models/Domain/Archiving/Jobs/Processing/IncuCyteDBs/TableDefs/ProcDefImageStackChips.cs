using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the rows of each archived analysis job: the chips of its definition's image stacks.
    /// </summary>
    public class ProcDefImageStackChips : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "select {0} from ProcDefImageStackChips where ProcDefImageStackChipID in (select ProcDefImageStackChipID from ProcDefImageStacks where ProcDefImageStackSetID = (select top 1 ProcDefImageStackSetID from ProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID=" + predicate.SqlValue + ")))";
        }
    }
}
