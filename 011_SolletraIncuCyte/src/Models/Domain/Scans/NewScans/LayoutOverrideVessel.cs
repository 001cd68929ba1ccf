/*
 * A vessel placed in an override cutout, given by its ID and a scan pattern ID; the parameterless
 * constructor leaves both at 0.
 */
namespace Solletra.IncuCyte.Models.Domain.Scans.NewScans
{
    public class LayoutOverrideVessel
    {
        public LayoutOverrideVessel()
        {
        }

        public LayoutOverrideVessel(int aID, int aScanPatternID)
        {
            ID = aID;
            ScanPatternID = aScanPatternID;
        }

        public int ID;
        public int ScanPatternID;
    }
}
