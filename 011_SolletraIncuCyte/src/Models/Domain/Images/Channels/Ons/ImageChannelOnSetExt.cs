/*
 * Adds a bright-field flag to ImageChannelOnSet. The inherited AnyOn and ToString ignore that
 * flag.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Ons
{
  public class ImageChannelOnSetExt : ImageChannelOnSet
  {
    public ImageChannelOnSetExt(ImageChannelColorOnSet colors, ImageChannelOn phase, ImageChannelOn brightField) : base(colors,phase)
    {
      BrightField = brightField;
    }

    public ImageChannelOn BrightField {get;private set;}
  }
}
