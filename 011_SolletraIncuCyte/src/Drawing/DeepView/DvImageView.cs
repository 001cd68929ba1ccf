/*
 * Describes a requested view of one image at a pyramid level and field of view, and compares
 * views. IsEqualImageView needs the same image and scan IDs and overlapping fields. IsFinal also
 * needs this view's level to be at least the other's, and this field to lie wholly inside the
 * other's.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvImageView
    {
        public DvImageID ImageID;
        public uint PyramidLevel;
        public RectangleF FoV;

        public DvImageView(DvImageID imageID, uint pyramidLevel, RectangleF foV)
        {
            ImageID = imageID;
            PyramidLevel = pyramidLevel;
            FoV = foV;
        }

        public bool IsEqualImageView(DvImageView other)
        {
            return ImageID.IsEqualImageID(other.ImageID) &&
                   ImageID.ScanID.ScanID == other.ImageID.ScanID.ScanID &&
                   FoV.IntersectsWith(other.FoV);
        }

        public bool IsFinal(DvImageView other)
        {
            var typeScanFieldEqual = IsEqualImageView(other);
            var pyramidLevelEqual = PyramidLevel >= other.PyramidLevel;
            var containsFullView = other.FoV.Contains(FoV);

            return typeScanFieldEqual && pyramidLevelEqual && containsFullView;
        }
    }
}
