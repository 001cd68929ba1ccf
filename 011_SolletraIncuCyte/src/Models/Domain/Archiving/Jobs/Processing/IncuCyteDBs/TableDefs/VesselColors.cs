/*
 * Copies VesselColors rows by vessel: each predicate from the container's vessel ID list gives
 * "SELECT {0} FROM VesselColors WHERE VesselID = " followed by its SqlValue, keeping {0} as a
 * placeholder.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;


namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselColors : IncuCyteDbFilteredArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate) 
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE VesselID = " +predicate.SqlValue;
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container) 
        {
            return container.VesselIdPredicates;
        }
    }
}
