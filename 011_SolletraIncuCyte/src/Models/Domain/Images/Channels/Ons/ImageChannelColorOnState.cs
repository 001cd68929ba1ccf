/*
 * A mutable on/off flag tagged with a color channel code. The parameterless constructor marks the
 * code as Uninitialized, and the code-only constructor leaves On false.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelColorOnState : ImageChannelOnState, IGetColorChannelTypeCode
  {
    public ColorChannelTypeCode ChannelType { get; set;  }

    public ImageChannelColorOnState()
    {
      ChannelType = ColorChannelTypeCode.Uninitialized;
    }

    public ImageChannelColorOnState(ColorChannelTypeCode code)
    {
      ChannelType = code;
    }

    public ImageChannelColorOnState(ColorChannelTypeCode code, bool on) : base(on)
    {
      ChannelType = code;
    }
  }
}
