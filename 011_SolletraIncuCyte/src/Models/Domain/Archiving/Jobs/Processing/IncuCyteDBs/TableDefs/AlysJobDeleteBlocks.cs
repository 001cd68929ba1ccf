/*
 * Table definition deriving from IncuCyteDbNotArchivedTable, with only an empty constructor of its
 * own.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AlysJobDeleteBlocks : Archiving.Jobs.Processing.IncuCyteDBs.IncuCyteDbNotArchivedTable
    {
        public AlysJobDeleteBlocks()
        {
        }
    }
}
