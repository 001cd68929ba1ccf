/*
 * Builds the per-archive-job query by concatenation, so {0} stays as the column slot: AjVessels
 * with SqlValue 5 gives SELECT {0} FROM AjVessels WHERE ArchiveJobID = 5.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs.FilteredByTableDefs
{
    [DbTableDefSkip]
    public abstract class ArchiveJobDbFilteredByArchJobIdArchivedTable: ArchiveJobDbFilteredArchivedTable
    {
        protected ArchiveJobDbFilteredByArchJobIdArchivedTable() : base()
        {
        }

        public override string GetBaseCommandString(IArchivePredicate predicate)
        {
            return "SELECT {0} FROM " + GetType().Name + " WHERE ArchiveJobID = " + predicate.SqlValue;
        }
    }
}
