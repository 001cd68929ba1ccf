/*
 * Base for table definitions in the archive-job database. A subclass supplies one SELECT with a
 * {0} slot for the column list. The archive command fills that slot with * and the row estimate
 * fills it with COUNT(*), so both queries share one filter. Name is the runtime class name, so
 * each subclass must be named exactly as its table.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs
{
    [DbTableDefSkip]
    public abstract class ArchiveJobDbArchivedTable: IDbArchivedTable, IDbTable
    {
        public abstract string GetBaseCommandString(IArchivePredicate predicate);
        public virtual bool IsFiltered => false;
        public virtual bool IsCopyAllOnDemo => false;

        public virtual IEnumerable<IArchivePredicate> GetPredicates(PredicateContainer container)
        {
            return null;
        }

        public string GetArchiveCommandString(IArchivePredicate predicate)
        {
            return GetBaseCommandString(predicate).FormatSafe("*");
        }

        public string GetRowEstimateCommandString(IArchivePredicate predicate)
        {
            return GetBaseCommandString(predicate).FormatSafe("COUNT(*)");
        }

        public bool IsArchived => true;

        public virtual List<string> DefaultData => new List<string>();

        public string Name => GetType().Name;
    }
}
