/*
 * Copies LayoutVesselColors rows by vessel ID rather than by job, and yields one cleanup DELETE
 * that drops rows whose LayoutID appears in no Scans row.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class LayoutVesselColors : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            // The literal "{0}" fills slot {2}, so a string.Format-style result such as "SELECT
            // {0} FROM LayoutVesselColors WHERE VesselID = 7" keeps its column placeholder.
            return "SELECT {2} FROM {0} WHERE VesselID = {1}".FormatSafe(GetType().Name, predicate.SqlValue, "{0}");
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container) 
        {
            return container.VesselIdPredicates;
        }

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            yield return "DELETE FROM " + GetType().Name + " WHERE LayoutID NOT IN (SELECT s.LayoutID FROM Scans s)";
        }
    }
}
