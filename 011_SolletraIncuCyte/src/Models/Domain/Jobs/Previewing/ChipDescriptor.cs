/*
 * Pairs the pixel size of a chip's source image with the chip's origin point, taken either as
 * explicit values or from a scan vessel image.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
    public class ChipDescriptor
    {
        public ChipDescriptor(ImageSizePixels aSourceSize, SnPoint aOrigin)
        {
            SourceSize = aSourceSize;
            Origin = aOrigin;
        }

        /// <summary>
        /// Reads the size from the image's info and the origin from its configuration's chip info,
        /// so a null at any step of those paths throws before either property is set.
        /// </summary>
        public ChipDescriptor(IScanVesselImage i)
            : this(i.Info.ChipSourceImageSize, i.ProcDefUseConfig.ChipInfo.Origin)
        {
        }

        public ImageSizePixels SourceSize { get; private set; }

        public SnPoint Origin { get; private set; }
    }
}
