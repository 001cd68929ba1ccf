using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// Base class for color image types that are from channel 3.
    /// </summary>
    public abstract class Color3ImageType : ColorImageType {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        protected Color3ImageType() : base(ChannelTypes.ColorChannelTypeCode.C3.ToColorChannelType()) { }
    }
}
