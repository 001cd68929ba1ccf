/*
 * Contract for cutting a rectangular region out of an image.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages.Interfaces
{
    public interface IImageCropper
    {
        Image Crop(Image input, Rectangle desiredPart);
    }
}
