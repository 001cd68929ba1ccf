/*
 * Immutable on/off flag. The copy constructor needs a non-null source.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelOn
  {
    public bool On { get; private set; }

    public ImageChannelOn(ImageChannelOn val) : this(val.On)
    {
    }

    public ImageChannelOn(bool on)
    {
      On = on;
    }
  }
}
