/*
 * Archives the DbUpdates table whole. Its command selects every row and ignores the predicate it
 * is given.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs.TableDefs
{
    public class DbUpdates : ArchiveJobDbArchivedTable
    {
        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT * FROM " + GetType().Name;
        }
    }
}
