/*
 * Selects the SwProcDefs row whose ProcDefID equals the one held by the AlysJobs row for the
 * predicate's AlysJobID. With no such job the subquery is NULL and no row is selected.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class SwProcDefs : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "select {0} from SwProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID=" + predicate.SqlValue + ")";
        }
    }
}
