/*
 * Unions two chains from the predicate's job: the SubPopObjectFilterID on its SubPopProcDefs row
 * and on its AdherentSubPopProcDefs row. UNION drops duplicate rows, so a filter reached both ways
 * appears once, and {0} stands in both halves so both select the same columns.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class SubPopObjectFilters : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            return "select {0} from SubPopObjectFilters where SubPopObjectFilterID = (select top 1 SubPopObjectFilterID from SubPopProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")) UNION select {0} from SubPopObjectFilters where SubPopObjectFilterID = (select top 1 SubPopObjectFilterID from AdherentSubPopProcDefs where ProcDefID = (select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + "))";
        }
    }
}
