using System.Drawing;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public class GdiImageCropper : Interfaces.IImageCropper
    {
        public Image Crop(Image input, Rectangle desiredPart)
        {
            // The result keeps the input's pixel format and measures exactly desiredPart; the
            // caller owns and disposes it.
            var destinationImage = new Bitmap(desiredPart.Width, desiredPart.Height, input.PixelFormat);

            using (var g = Graphics.FromImage(destinationImage))
            {
                var destinationRectangle = new Rectangle(new Point(0, 0), desiredPart.Size);
                g.DrawImage(input, destinationRectangle, desiredPart, GraphicsUnit.Pixel);
                return destinationImage;
            }
        }
    }
}
