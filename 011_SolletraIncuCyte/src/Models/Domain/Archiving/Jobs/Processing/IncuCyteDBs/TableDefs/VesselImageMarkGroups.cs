/*
 * Selects the VesselImageMarkGroups rows for each vessel id predicate, giving SELECT {0} FROM
 * VesselImageMarkGroups WHERE VesselID = 5 for SqlValue 5. VesselImageMarks reaches its rows
 * through this table's VesselImageMarkGroupID.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselImageMarkGroups : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM {1} WHERE {2} = {3}"
                .FormatSafe("{0}", GetType().Name, nameof(VesselImageMarkGroup.VesselID), predicate.SqlValue);
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselIdPredicates;
        }
    }
}
