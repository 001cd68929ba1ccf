/*
 * Copies VesselScanColorCalValSets rows by vessel ID and yields one cleanup DELETE removing rows
 * whose ScanDateTime matches no Scans row.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using Solletra.IncuCyte.Models.Domain.Vessels;


namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselScanColorCalValSets : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            // Same template as LayoutVesselColors: "{0}" goes into slot {2}, so for vessel 3 a
            // string.Format-style result reads "SELECT {0} FROM VesselScanColorCalValSets WHERE
            // VesselID = 3".
            return "SELECT {2} FROM {0} WHERE VesselID = {1}".FormatSafe(GetType().Name, predicate.SqlValue, "{0}");
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container) 
        {
            return container.VesselIdPredicates;
        }

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            yield return "DELETE FROM "+ GetType().Name + " WHERE ScanDateTime NOT IN (SELECT s.ScanDateTime FROM Scans s)";
        }
    }
}
