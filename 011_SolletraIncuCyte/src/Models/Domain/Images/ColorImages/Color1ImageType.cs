using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// A color image type that belongs to channel 1.
    /// </summary>
    public abstract class Color1ImageType : ColorImageType {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        protected Color1ImageType() : base(ChannelTypes.ColorChannelTypeCode.C1.ToColorChannelType()) { }
    }
}
