
/*
 * Base state holding a collected flag. A null flag or a null source state both give false.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
  public abstract class ImageChannelState
  {
    public bool Collected { get; set; }

    public ImageChannelState()
    {
      
    }

    public ImageChannelState(bool? collected)
    {
      Collected = collected ?? false;
    }

    public ImageChannelState(ImageChannelState val) : this(val?.Collected)
    {
    }

    public ImageChannelState(IImageChannel aChannel) : this(aChannel.GetCollected())
    {
    }
  }
}
