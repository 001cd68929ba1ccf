
/*
 * Mutable on/off flag held in a public field. It starts off and converts to and from the immutable
 * ImageChannelOn.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelOnState
  {
    public bool On;

    public ImageChannelOnState() : this(false)
    {
      
    }

    public ImageChannelOnState(ImageChannelOn s) : this(s.On)
    {

    }

    public ImageChannelOnState(bool on)
    {
      On = on;
    }

    public ImageChannelOn ToImageChannelOn()
    {      
      return new ImageChannelOn(On);
    }
  }
}
