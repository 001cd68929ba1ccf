/*
 * Table definition for AlysJobSwells relying wholly on the inherited job filter: one SELECT on
 * AlysJobSwells per job ID predicate, matched on AlysJobID.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AlysJobSwells : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public AlysJobSwells()
        {
        }
    }
}
