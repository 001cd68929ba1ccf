/*
 * Selects AlysJobScanDateTimes rows by job ID through the inherited query, and yields one cleanup
 * DELETE that removes rows whose ScanDateTime has no matching row in Scans.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.FilteredByTableDefs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AlysJobScanDateTimes : IncuCyteDbFilteredByAlysJobIDArchivedTable, IRequiresPostCopyCleanupTable
    {
        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            yield return "DELETE FROM " + GetType().Name + " WHERE ScanDateTime NOT IN (SELECT s.ScanDateTime FROM Scans s)";
        }
    }
}
