/*
 * Table definition for AlysJobs; the inherited query selects the AlysJobs rows whose AlysJobID
 * equals the predicate.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AlysJobs : IncuCyteDbFilteredByAlysJobIDArchivedTable
    {
        public AlysJobs()
        {
        }
    }
}
