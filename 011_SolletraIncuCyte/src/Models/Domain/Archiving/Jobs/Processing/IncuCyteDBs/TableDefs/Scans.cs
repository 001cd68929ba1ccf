/*
 * Selects Scans rows by scan time rather than by ID. Each DateTimes predicate is wrapped in single
 * quotes, so SqlValue V gives WHERE ScanDateTime = 'V'. Unlike the ID tables, the value must not
 * carry quotes of its own.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the archived scans, one per scan time.
    /// </summary>
    public class Scans : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE ScanDateTime = '" + predicate.SqlValue + "'";
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.DateTimes;
        }
    }
}
