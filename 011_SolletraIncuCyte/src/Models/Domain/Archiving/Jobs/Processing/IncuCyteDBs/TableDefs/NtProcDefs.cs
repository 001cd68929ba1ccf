using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the rows of each archived analysis job: its definition's row.
    /// </summary>
    public class NtProcDefs : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "select {0} from NtProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID=" + predicate.SqlValue + ")";
        }
    }
}
