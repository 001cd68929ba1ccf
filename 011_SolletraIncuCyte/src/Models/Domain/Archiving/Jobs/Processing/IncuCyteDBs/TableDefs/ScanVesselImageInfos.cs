/*
 * Selects ScanVesselImageInfos rows by vessel id for the copy, then yields a DELETE that removes
 * rows whose ScanDateTime is absent from Scans. GetPredicates supplies the vessel id predicates,
 * and GetBaseCommandString turns each one into a SELECT.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class ScanVesselImageInfos : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            // SqlValue 3 gives SELECT {0} FROM ScanVesselImageInfos WHERE VesselID = 3; passing
            // "{0}" as the first argument puts the placeholder back for the caller's select list.
            return "SELECT {0} FROM {1} WHERE {2} = {3}"
                .FormatSafe("{0}", GetType().Name, nameof(ScanVesselImageInfo.VesselID), predicate.SqlValue);
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselIdPredicates;
        }

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            yield return "DELETE FROM {0} WHERE {1} NOT IN (SELECT s.{2} FROM Scans s)"
                .FormatSafe(GetType().Name, nameof(ScanVesselImageInfo.ScanDateTime), nameof(Scan.ScanDateTime));
        }
    }
}
