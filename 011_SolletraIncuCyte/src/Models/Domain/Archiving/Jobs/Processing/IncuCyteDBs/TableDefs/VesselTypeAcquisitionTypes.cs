/*
 * Selects VesselTypeAcquisitionTypes rows for each vessel type id predicate and sets
 * IsCopyAllOnDemo to true; the base class decides what that flag changes. The indices are
 * reordered so {0} survives: SqlValue 7 gives SELECT {0} FROM VesselTypeAcquisitionTypes WHERE
 * VesselTypeID = 7.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselTypeAcquisitionTypes : IncuCyteDbFilteredArchivedTable
    {
        public override bool IsCopyAllOnDemo => true;

        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {2} FROM {0} WHERE VesselTypeID = {1}"
                .FormatSafe(GetType().Name, predicate.SqlValue, "{0}");
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselTypeIdPredicates;
        }
    }
}
