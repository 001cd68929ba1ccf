/*
 * Base for non-mask job image types that are tied to a scan-vessel source image type and are
 * stored on disk as 16-bit greyscale TIFF.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    public abstract class AlysJobGreyImageType : JobImageType
    {
        public abstract ScanVesselImageTypeCode MySourceImageTypeCode { get; }
        public override bool IsMask { get { return false; } }
        public override ImageFileTypeCode FileTypeOnDisk { get { return ImageFileTypeCode.TiffGray16; } }
    }
}
