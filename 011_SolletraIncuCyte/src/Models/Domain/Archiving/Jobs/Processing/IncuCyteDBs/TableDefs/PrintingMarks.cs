/*
 * Builds one PrintingMarks query per vessel-ID predicate, the same keys ImagePyramidLevels uses.
 * For SqlValue 12 the text is SELECT {0} FROM PrintingMarks WHERE VesselID = 12. Renaming the
 * class renames the table queried.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the printing marks of the archived vessels.
    /// </summary>
    public class PrintingMarks : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE VesselID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.VesselIdPredicates;
        }
    }
}
