/*
 * Follows the AlysJobID to the job's ProcDefID, then to that SsaProcDefs row's
 * SsaColorObjectFilterID, and selects the matching SsaObjectFilters row. Each top 1 limits its
 * subquery to a single value.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class SsaObjectFilters : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "select {0} from SsaObjectFilters where SsaObjectFilterID = (select top 1 SsaColorObjectFilterID from SsaProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + "))";
        }
    }
}
