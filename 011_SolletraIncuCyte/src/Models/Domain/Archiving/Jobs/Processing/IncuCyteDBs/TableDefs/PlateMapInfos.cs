/*
 * Builds one PlateMapInfos query per plate-map-info ID predicate from the container. The value is
 * spliced in unquoted, so it must already be written as SQL. The table name is GetType().Name, and
 * {0} stays unfilled.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    /// <summary>
    /// Copies the plate maps of the archived vessels' documentation.
    /// </summary>
    public class PlateMapInfos : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE PlateMapInfoID = " + predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.PlateMapInfoIdPredicates;
        }
    }
}
