/*
 * Descriptors for one image channel of a stack, recording whether it is on and its image size.
 * There are phase and two color variants, and the color ones add a FastFlr flag. The subclasses
 * add nothing else, so the concrete type alone tells the channels apart.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public class ProcDefImageStackImageChannel
    {
        public ProcDefImageStackImageChannel(bool aOn, ImageSize aImageSize)
        {
            // Only the size is asserted, and both values are fixed at construction.
            SnAssert.NotNull(aImageSize);
            On = aOn;
            ImageSize = aImageSize;
        }

        public bool On { get; private set; }

        public ImageSize ImageSize { get; private set; }
    }

    public class ImageStackPhaseImageChannel : ProcDefImageStackImageChannel
    {
        public ImageStackPhaseImageChannel(bool aOn, ImageSize aImageSize)
            : base(aOn, aImageSize)
        {
        }
    }

    /// <summary>
    /// Abstract, so a color channel is always built as either Color1 or Color2.
    /// </summary>
    public abstract class ImageStackColorImageChannel : ProcDefImageStackImageChannel
    {
        public ImageStackColorImageChannel(bool aOn, ImageSize aImageSize, bool aFastFlr)
            : base(aOn, aImageSize)
        {
            FastFlr = aFastFlr;
        }

        public bool FastFlr { get; private set; }
    }

    public class ImageStackColor1ImageChannel : ImageStackColorImageChannel
    {
        public ImageStackColor1ImageChannel(bool aOn, ImageSize aImageSize, bool aFastFlr)
            : base(aOn, aImageSize, aFastFlr)
        {
        }
    }

    public class ImageStackColor2ImageChannel : ImageStackColorImageChannel
    {
        public ImageStackColor2ImageChannel(bool aOn, ImageSize aImageSize, bool aFastFlr)
            : base(aOn, aImageSize, aFastFlr)
        {
        }
    }
}
