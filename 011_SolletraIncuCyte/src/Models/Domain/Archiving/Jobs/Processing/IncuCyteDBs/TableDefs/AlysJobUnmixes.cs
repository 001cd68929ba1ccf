/*
 * Table definition for AlysJobUnmixes; its rows are chosen by the inherited SELECT matching
 * AlysJobID to the predicate.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AlysJobUnmixes : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public AlysJobUnmixes()
        {
        }
    }
}
