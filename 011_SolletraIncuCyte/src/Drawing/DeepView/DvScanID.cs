/*
 * Wraps a numeric scan ID; DvImageID compares scans by this number.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvScanID
    {
        public uint ScanID;

        public DvScanID(uint scanID)
        {
            ScanID = scanID;
        }
    }
}
