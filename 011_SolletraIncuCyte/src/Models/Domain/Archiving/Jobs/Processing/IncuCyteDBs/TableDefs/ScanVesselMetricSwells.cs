/*
 * Selects ScanVesselMetricSwells rows by ScanVesselMetricID, one query per metric id predicate. It
 * then yields a DELETE that keeps only swells whose metric belongs to a ScanVesselMetrics row with
 * a ScanDateTime present in Scans.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ScanVesselMetricSwells : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM {1} WHERE {2} = {3}"
                .FormatSafe("{0}", GetType().Name, nameof(ScanVesselMetricSwell.ScanVesselMetricID), predicate.SqlValue);
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.MetricIdPredicates;
        }

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            // Index {1} never appears in the text, so the empty string only fills that slot and
            // keeps {2} to {7} aligned. The result reads DELETE FROM ScanVesselMetricSwells WHERE
            // ScanVesselMetricID NOT IN (SELECT ScanVesselMetricID FROM ScanVesselMetrics WHERE
            // ScanDateTime IN (SELECT ScanDateTime FROM Scans)).
            yield return "DELETE FROM {0} WHERE {2} NOT IN (SELECT {3} FROM {4} WHERE {5} IN (SELECT {6} FROM {7}))"
                .FormatSafe(
                    GetType().Name,
                    "",
                    nameof(ScanVesselMetricSwell.ScanVesselMetricID),
                    nameof(ScanVesselMetric.ScanVesselMetricID),
                    nameof(ScanVesselMetric) + "s",
                    nameof(ScanVesselMetric.ScanDateTime),
                    nameof(Scan.ScanDateTime),
                    nameof(Scan) + "s"
                );
        }
    }
}
