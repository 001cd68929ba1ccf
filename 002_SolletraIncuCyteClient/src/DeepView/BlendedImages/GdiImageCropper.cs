using System.Drawing;
using System.Drawing.Imaging;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public class GdiImageCropper : Interfaces.IImageCropper
    {
        public Image Crop(Image input, Rectangle desiredPart)
        {
            // The result keeps the input's pixel format, unless that format is indexed, and
            // measures exactly desiredPart; the caller owns and disposes it.
            var destinationFormat = (input.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : input.PixelFormat;
            var destinationImage = new Bitmap(desiredPart.Width, desiredPart.Height, destinationFormat);

            using (var g = Graphics.FromImage(destinationImage))
            {
                var destinationRectangle = new Rectangle(new Point(0, 0), desiredPart.Size);
                g.DrawImage(input, destinationRectangle, desiredPart, GraphicsUnit.Pixel);
                return destinationImage;
            }
        }
    }
}
