using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// Base class for color image types that are of channel 2.
    /// </summary>
    public abstract class Color2ImageType : ColorImageType {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        protected Color2ImageType() : base(ChannelTypes.ColorChannelTypeCode.C2.ToColorChannelType()) { }
    }
}
