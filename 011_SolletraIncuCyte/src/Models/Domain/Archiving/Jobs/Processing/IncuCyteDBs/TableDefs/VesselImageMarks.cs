/*
 * Selects VesselImageMarks rows for each vessel id predicate by going through
 * VesselImageMarkGroups, because marks are matched by group id rather than by vessel id.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselImageMarks : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            var group = new VesselImageMark { ImageMarkGroupID = 0 };
            // For SqlValue 5 this reads SELECT {0} FROM VesselImageMarks WHERE
            // VesselImageMarkGroupID IN (SELECT VesselImageMarkGroupID FROM VesselImageMarkGroups
            // WHERE VesselID = 5). IN allows for a vessel with several groups.
            return "SELECT {2} FROM {0} WHERE {4} IN (SELECT {4} FROM {3} WHERE VesselID = {1})"
                .FormatSafe(GetType().Name, predicate.SqlValue, "{0}", typeof(VesselImageMarkGroups).Name,
                    "VesselImageMarkGroupID");
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselIdPredicates;
        }
    }
}
