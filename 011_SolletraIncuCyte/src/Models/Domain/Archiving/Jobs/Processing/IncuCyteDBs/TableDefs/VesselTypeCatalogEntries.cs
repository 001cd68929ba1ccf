/*
 * Selects VesselTypeCatalogEntries rows for each vessel type id predicate, and sets
 * IsCopyAllOnDemo to true for the base class to act on.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;


namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselTypeCatalogEntries : IncuCyteDbFilteredArchivedTable
    {
        public override bool IsCopyAllOnDemo => true;

        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            // The "{0}" passed as argument {2} lands in the select list, so the output still holds
            // {0} for the caller.
            return "SELECT {2} FROM {0} WHERE VesselTypeID = {1}"
                .FormatSafe(GetType().Name, predicate.SqlValue, "{0}");
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselTypeIdPredicates;
        }
    }
}
