/*
 * Declares one blend channel's state: an enabled flag, a weight, a reset to defaults, the image
 * and its error status, and unbinding from or loading images through an IIncuCyteImageBlender.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public interface IBlendChannelState
    {
        bool BlendChannelEnabled { get; set; }
        float BlendChannelWeight { get; set; }

        void SetDefaults();
        void Unbind(IIncuCyteImageBlender blender);
        void ManageImageLoad(IIncuCyteImageBlender blender);

        IBlenderImage Image { get; }
        bool IsErrorState { get; }
        string CompactCheckboxText { get; }
    }
}
