/*
 * Contract for scaling an image to a size at a given quality.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages.Interfaces
{
    public interface IImageResizer
    {
        Image Resize(Image input, Size destinationSize, BlendedImageQuality quality);
    }
}
