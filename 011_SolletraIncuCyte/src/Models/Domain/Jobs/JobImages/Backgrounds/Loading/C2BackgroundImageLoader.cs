using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading
{
  /// <summary>
  /// Special loader that knows how to load the background images.
  /// </summary>
  public class C2BackgroundImageLoader : IImageLoader
  {
    public C2BackgroundImageLoader(IColor2Image aImage)
    {
      SnAssert.NotNull(aImage);
      C = aImage;
    }

    public IColor2Image C { get; private set; }

    public void Load()
    {
      bool loaded = C.Background.LoadImage();
      if (loaded)
      {
        // The self-assignment runs the Background setter, which applies the color adjustment. It
        // happens only when a load actually took place.
        C.Background = C.Background; // Cause color background adjustment
      }
    }
  }
}
