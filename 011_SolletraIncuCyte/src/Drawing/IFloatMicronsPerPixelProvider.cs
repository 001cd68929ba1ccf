/*
 * Exposes an image scale as microns per pixel, held as a float.
 */
namespace Solletra.IncuCyte.Drawing {
  public interface IFloatMicronsPerPixelProvider {
    float MicronsPerPixel { get; }
  }
}
