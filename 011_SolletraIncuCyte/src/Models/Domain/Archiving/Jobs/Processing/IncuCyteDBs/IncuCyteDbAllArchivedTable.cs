/*
 * Base for IncuCyte database tables copied whole with no filter. The command is SELECT {0} FROM
 * followed by the class name, and the base fills the slot with * or COUNT(*).
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs
{
    [DbTableDefSkip]
    public abstract class IncuCyteDbAllArchivedTable: IncuCyteDbArchivedTable
    {

        public override bool IsFiltered => false;

        public override string GetBaseCommandString(IArchivePredicate predicate)
        {

            var tableName = GetType().Name;
            return  "SELECT {0} FROM " + tableName; 
        }
    }
}
