/*
 * Table definition deriving from IncuCyteDbNotArchivedTable, declaring only an empty constructor.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselDeleteBlocks : Archiving.Jobs.Processing.IncuCyteDBs.IncuCyteDbNotArchivedTable
    {
        public VesselDeleteBlocks()
        {
        }
    }
}
