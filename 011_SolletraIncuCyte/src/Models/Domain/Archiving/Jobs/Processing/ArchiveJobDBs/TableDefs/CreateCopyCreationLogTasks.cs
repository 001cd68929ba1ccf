/*
 * Definition of the CreateCopyCreationLogTasks table, whose rows are archived per archive job id
 * by the inherited query.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs.FilteredByTableDefs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs.TableDefs
{
    public class CreateCopyCreationLogTasks : ArchiveJobDbFilteredByArchJobIdArchivedTable
    {
        public CreateCopyCreationLogTasks() : base()
        {
        }
    }
}
