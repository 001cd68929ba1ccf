/*
 * Builds one ScanOpticsConfigs query per optics-config ID predicate, leaving {0} open in each
 * query text. The table name is GetType().Name, so the class name must equal the table name.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the optics configurations the archived vessels were scanned with.
    /// </summary>
    public class ScanOpticsConfigs : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE ScanOpticsConfigID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.ScanOpticsConfigIdPredicates;
        }
    }
}
