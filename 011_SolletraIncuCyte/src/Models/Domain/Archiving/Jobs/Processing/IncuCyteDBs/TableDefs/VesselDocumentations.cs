/*
 * Declares the VesselDocumentations table; copying it is left to IncuCyteDbAllArchivedTable.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselDocumentations : IncuCyteDbAllArchivedTable
    {
        private static void TrackContainer()
        {
        }
    }
}
