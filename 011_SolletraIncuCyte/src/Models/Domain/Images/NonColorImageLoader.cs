/*
 * Loads a non-color image by calling LoadImage on the image given at construction, which must be
 * non-null.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
  public class NonColorImageLoader : IImageLoader
  {
    public NonColorImageLoader(IIncuCyteImage img)
    {
      SnAssert.NotNull(img);
      _img = img;
    }

    public void Load()
    {
      _img.LoadImage();
    }

    private IIncuCyteImage _img;
  }
}
