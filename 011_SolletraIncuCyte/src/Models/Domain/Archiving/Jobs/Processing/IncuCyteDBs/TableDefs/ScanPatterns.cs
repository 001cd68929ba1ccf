/*
 * Builds one ScanPatterns query per scan-pattern-ID predicate. The unquoted SqlValue ends the
 * WHERE clause, and {0} stays a placeholder. Because the table name is GetType().Name, the class
 * name has to equal the table name.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the scan patterns of the archived vessels.
    /// </summary>
    public class ScanPatterns : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE ScanPatternID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.ScanPatternIdPredicates;
        }
    }
}
