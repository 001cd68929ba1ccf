using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the places of the archived vessels in their layouts. After the copy it removes the
    /// layouts of no archived scan.
    /// </summary>
    public class LayoutVessels : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE VesselID = " + predicate.SqlValue;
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
