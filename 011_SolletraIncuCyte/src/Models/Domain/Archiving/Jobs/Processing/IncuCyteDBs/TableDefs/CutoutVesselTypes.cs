/*
 * Builds the per-vessel-type query that selects CutoutVesselTypes rows for archiving. The table
 * name comes from GetType().Name, so renaming the class changes the table queried.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the tray cutouts of the archived vessels' types.
    /// </summary>
    public class CutoutVesselTypes : IncuCyteDbFilteredArchivedTable
    {
        /// <summary>
        /// Overridden to true here; the other table definitions shown keep the base value.
        /// </summary>
        public override bool IsCopyAllOnDemo => true;

        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE VesselTypeID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselTypeIdPredicates;
        }
    }
}
