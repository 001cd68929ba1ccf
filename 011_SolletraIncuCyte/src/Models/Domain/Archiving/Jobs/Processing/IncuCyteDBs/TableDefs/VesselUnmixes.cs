/*
 * Declares the VesselUnmixes table definition, deriving from IncuCyteDbAllArchivedTable without
 * overriding any of its query members.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class VesselUnmixes : IncuCyteDbAllArchivedTable
    {
        private static void TrackContainer()
        {
        }
    }
}
