/*
 * Table definition that derives from IncuCyteDbAllArchivedTable and declares only an empty
 * constructor.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AtpVersions : IncuCyteDbAllArchivedTable
    {
        public AtpVersions()
        {
        }
    }
}
