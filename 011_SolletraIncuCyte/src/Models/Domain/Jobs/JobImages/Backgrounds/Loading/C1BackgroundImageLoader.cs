using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading
{
  /// <summary>
  /// Special loader that knows how to load the background images.
  /// </summary>
  public class C1BackgroundImageLoader : IImageLoader
  {
    public C1BackgroundImageLoader(IColor1Image aImage)
    {
      SnAssert.NotNull(aImage);
      C = aImage;
    }

    public IColor1Image C { get; private set; }

    /// <summary>
    /// Loads only the background. Unlike the C2 loader, no reassignment follows the load.
    /// </summary>
    public void Load()
    {
      C.Background.LoadImage();
    }
  }
}
