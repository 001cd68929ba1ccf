/*
 * Base for archived IncuCyte database table definitions. A subclass states whether it is filtered
 * and supplies one SELECT with a {0} slot. The archive command fills that slot with * and the row
 * estimate fills it with COUNT(*), so both queries apply the same filter. The table name is the
 * runtime class name.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs
{
    [DbTableDefSkip]
    public abstract class IncuCyteDbArchivedTable : IDbArchivedTable, IDbTable, IIncuCyteDbTable
    {
        public abstract bool IsFiltered { get; }
        public abstract string GetBaseCommandString(IArchivePredicate predicate);
        public virtual bool IsCopyAllOnDemo => false;

        /// <summary>
        /// Unless a subclass overrides this, the table gives no predicates and returns null.
        /// </summary>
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
