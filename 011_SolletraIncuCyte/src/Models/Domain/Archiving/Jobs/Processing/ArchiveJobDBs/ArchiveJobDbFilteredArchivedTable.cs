/*
 * Base for archive-job tables filtered by archive job, giving one query per archive job id taken
 * from the predicate container.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs
{
    [DbTableDefSkip]
    public abstract class ArchiveJobDbFilteredArchivedTable: ArchiveJobDbArchivedTable
    {

        public override bool IsFiltered => true;

        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            // Slot {2} is filled with the literal {0}, so the result keeps a slot for the column
            // list; for example, table X with SqlValue 7 gives SELECT {0} FROM X WHERE
            // ArchiveJobID = 7.
            return "SELECT {2} FROM {0} WHERE ArchiveJobID = {1}".FormatSafe(GetType().Name, predicate.SqlValue, "{0}");
        }

        public override IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return container.ArchiveJobIDs;
        }
    }
}
