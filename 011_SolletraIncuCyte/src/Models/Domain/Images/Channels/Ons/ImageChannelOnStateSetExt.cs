
/*
 * Adds a mutable bright-field flag that starts off. The inherited copy constructor and
 * ToImageChannelOnSet do not carry it.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelOnStateSetExt : ImageChannelOnStateSet
  {
    public ImageChannelOnState BrightField;


    public ImageChannelOnStateSetExt() : base()
    {
      BrightField = new ImageChannelOnState();
    }
  }
}
