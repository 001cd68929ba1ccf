/*
 * Selects VesselScans rows by VesselID for each vessel id predicate, and yields a cleanup DELETE
 * for rows whose ScanDateTime has no match in Scans.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselScans : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            // Passing "{0}" as the first argument leaves the select-list placeholder in the
            // result, after the table name, column and SqlValue are filled in.
            return "SELECT {0} FROM {1} WHERE {2} = {3}"
                .FormatSafe("{0}", GetType().Name, nameof(VesselScan.VesselID), predicate.SqlValue);
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselIdPredicates;
        }

        /// <summary>
        /// The SQL is built by concatenation; the column name comes from the VesselScan entity.
        /// </summary>
        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            // Yields DELETE FROM VesselScans WHERE ScanDateTime NOT IN (SELECT s.ScanDateTime FROM
            // Scans s). The "s s" suffix forms Scans from the entity name and adds the alias s.
            yield return "DELETE FROM " + GetType().Name + " WHERE " + nameof(VesselScan.ScanDateTime)
 +
                         " NOT IN (SELECT s." + nameof(Scan.ScanDateTime) + " FROM " + nameof(Scan) + "s s)";
        }
    }
}
