/*
 * Identifies an image by site and scan number. IsEqualImageID compares both by value and throws
 * when other is null.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvImageID
    {
        public DvImageSite ImageSite;
        public DvScanID ScanID;

        public DvImageID(DvImageSite imageSite, DvScanID scanID)
        {
            ImageSite = imageSite;
            ScanID = scanID;
        }

        public bool IsEqualImageID(DvImageID other)
        {
            return ImageSite.IsEqualImageSite(other.ImageSite) && ScanID.ScanID == other.ScanID.ScanID;
        }
    }
}
