/*
 * A vessel's entry in a reference layout: its ID, scan order index and post-scan delay in seconds.
 */
namespace Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts
{
    public class ReferenceVessel
    {
        public int VesselID;
        public int ScanOrderIndex;
        public int PostScanDelaySeconds;
    }
}
