/*
 * Cuts a chip from an 8-bit grayscale image. It loads the source, copies the rectangle at the
 * chip's origin and size, and tags it when a GUID is given. It then saves it with the Raw 8-bit
 * gray format and Deflate TIFF compression.
 */
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Images.StorageTypes
{
    public class Gray8ImageStorageType : ImageStorageType
    {
        public override void SaveImageChip(string src, string dest, ProcDefImageStackChipState chipInfo, string chipSolletraImageGuid)
        {
            using (var fi = Fi8Gray.FromFilename(src))
            using (var fiCropped = new Fi8Gray(fi, chipInfo.Origin.X, chipInfo.Origin.Y, chipInfo.ChipSize.Width, chipInfo.ChipSize.Height))
            {
                ApplySolletraGuidInfoSafe(fiCropped, chipSolletraImageGuid);
                fiCropped.Save(SaveFormat8BitGray.Raw, true, dest, TiffHandler.TiffCompression.Deflate, true);
            }
        }
    }
}
