/*
 * Selects VesselTypeSpecialEnableds rows for each vessel type id predicate and sets
 * IsCopyAllOnDemo to true. Its cleanup then switches Enabled off in the target table.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;


namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselTypeSpecialEnableds : IncuCyteDbFilteredArchivedTable, IRequiresPostCopyCleanupTable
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

        public IEnumerable<string> GetCleanUpCommandStrings(PredicateContainer predicates)
        {
            // The UPDATE has no WHERE clause, so it covers the whole target table and not just the
            // rows copied for the predicates: every row ends with Enabled 0.
            yield return "UPDATE " + GetType().Name + " SET Enabled=0;";
        }
    }
}
