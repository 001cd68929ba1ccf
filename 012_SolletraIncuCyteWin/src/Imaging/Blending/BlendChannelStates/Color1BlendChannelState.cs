/*
 * Color1 channel-state base. It stores the image type, which supplies the blender channel index,
 * because the shared base constructor leaves it unset.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public abstract class Color1BlendChannelState : ColorBlendChannelState
    {
        public Color1BlendChannelState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType iType)
            : base(blender, colorName, prefs)
        {
            this.ImageType = iType;
        }
    }
}
