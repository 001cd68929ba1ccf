/*
 * Table definition deriving from IncuCyteDbAllArchivedTable, with no members beyond an empty
 * constructor.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class AdherentSubPopVersions : Archiving.Jobs.Processing.IncuCyteDBs.IncuCyteDbAllArchivedTable
    {
        public AdherentSubPopVersions()
        {
        }
    }
}
