using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the rows of each archived analysis job: the image stacks of its definition's image stack set.
    /// </summary>
    public class ProcDefImageStacks : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "select {0} from ProcDefImageStacks where ProcDefImageStackSetID = (select top 1 ProcDefImageStackSetID from ProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID=" + predicate.SqlValue + "))";
        }
    }
}
