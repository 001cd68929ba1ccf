/*
 * A plain holder that carries a Layout entity and a LayoutVessel entity together in public fields.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.Specialties
{
    public class LayoutLayoutVesselEntityPair
    {
        public Layout Layout;
        public LayoutVessel LayoutVessel;
    }
}
