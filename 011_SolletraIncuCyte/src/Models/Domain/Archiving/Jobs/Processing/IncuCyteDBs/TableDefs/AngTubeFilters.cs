using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the rows of each archived analysis job: the tube filter of its angiogenesis definition.
    /// </summary>
    public class AngTubeFilters : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "select {0} from AngTubeFilters where AngTubeFilterID = (select top 1 TubeFilterID from AngProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID=" + predicate.SqlValue + "))";
        }
    }
}
