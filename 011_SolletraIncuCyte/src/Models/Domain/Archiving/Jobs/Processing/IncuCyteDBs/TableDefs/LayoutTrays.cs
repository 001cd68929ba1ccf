/*
 * Builds one LayoutTrays query per layout-ID predicate. For SqlValue 3 the text is SELECT {0} FROM
 * LayoutTrays WHERE LayoutID = 3, with {0} left open. The table name is read from GetType().Name.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the trays of the archived vessels' layouts.
    /// </summary>
    public class LayoutTrays : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE LayoutID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.LayoutIdPredicates;
        }
    }
}
