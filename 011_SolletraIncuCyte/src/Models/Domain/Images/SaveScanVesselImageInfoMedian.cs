/*
 * A plain data holder pairing a Median value with a ScanVesselImageInfoID.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class SaveScanVesselImageInfoMedian
    {
        public int Median;
        public int ScanVesselImageInfoID;
    }
}
