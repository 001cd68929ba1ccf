/*
 * Selects ScanVesselMetrics rows by VesselID for each vessel id predicate, and yields a cleanup
 * DELETE for rows whose ScanDateTime matches no Scans row. Both commands use the class name as the
 * table name, so renaming the class renames the SQL table.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ScanVesselMetrics : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM {1} WHERE {2} = {3}"
                .FormatSafe("{0}", GetType().Name, nameof(ScanVesselMetric.VesselID), predicate.SqlValue);
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselIdPredicates;
        }

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            yield return "DELETE FROM {0} WHERE {1} NOT IN (SELECT s.{2} FROM Scans s)"
                .FormatSafe(GetType().Name, nameof(ScanVesselMetric.ScanDateTime), nameof(Scan.ScanDateTime));
        }
    }
}
