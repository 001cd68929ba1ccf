/*
 * Cuts a chip from a 16-bit grayscale image. It loads the source file, copies the rectangle at the
 * chip's origin and size, and tags the copy with the GUID when one is given. It then writes the
 * copy as a Deflate-compressed TIFF.
 */
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Images.StorageTypes
{
    public class Gray16ImageStorageType : ImageStorageType
    {
        public override void SaveImageChip(string src, string dest, ProcDefImageStackChipState chipInfo, string chipSolletraImageGuid)
        {
            // Both images are disposed by the using blocks even if tagging or saving throws.
            using (var fi = Fi16Gray.FromFilename(src))
            using (var fiCropped = new Fi16Gray(fi, chipInfo.Origin.X, chipInfo.Origin.Y, chipInfo.ChipSize.Width, chipInfo.ChipSize.Height))
            {
                ApplySolletraGuidInfoSafe(fiCropped, chipSolletraImageGuid);
                fiCropped.Save(SaveFormat16BitGray.DeflatedTiff, true, dest, TiffHandler.TiffCompression.Deflate, true);
            }
        }
    }
}
