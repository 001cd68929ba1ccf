/*
 * Vessel grid context for local archives that adds nothing to the base context.
 */
namespace Solletra.IncuCyte.Win.Vessels.VesselGrids.Contexts
{
    public class LocalArchivesVesselGridContext : VesselGridContext
    {
        public LocalArchivesVesselGridContext(VesselGrid aGrid) : base(aGrid)
        {
        }
    }
}
