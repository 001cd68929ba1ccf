/*
 * Holder pairing a blender colour image with its keepout mask. It is handed to the pair
 * constructor and UpdateImages to build or refresh a channel state.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public class ColorImageKeepoutMaskPair
    {
        public ColorImageKeepoutMaskPair(IBlenderColorImage colorImage, AllWellKeepoutMask keepout)
        {
            ColorImage = colorImage;
            KeepoutMask = keepout;
        }
        
        public IBlenderColorImage ColorImage { get; private set; }

        public AllWellKeepoutMask KeepoutMask { get; private set; }
    }
}
