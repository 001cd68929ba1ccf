/*
 * An on/off flag tagged with the color channel type it belongs to. The copy constructor needs a
 * non-null source.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelColorOn : ImageChannelOn
  {
    public ColorChannelType ChannelType { get; private set; } 

    public ImageChannelColorOn(ColorChannelType channel, bool on) : base(on)
    {
      ChannelType = channel;
    }

    public ImageChannelColorOn(ImageChannelColorOn val) : this(val.ChannelType,val.On)
    {
    }
  }
}
