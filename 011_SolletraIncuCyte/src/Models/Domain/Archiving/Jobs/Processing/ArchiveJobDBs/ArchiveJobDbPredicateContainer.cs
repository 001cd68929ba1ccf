/*
 * Predicate container for the archive-job database, built from archive job ids alone, which
 * filtered tables read back as ArchiveJobIDs.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs
{
    public class ArchiveJobDbPredicateContainer: PredicateContainer
    {
        public ArchiveJobDbPredicateContainer(IEnumerable<int> archiveJobIDs) : base(archiveJobIDs)
        {
        }
    }
}
