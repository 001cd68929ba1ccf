/*
 * Scales a GDI+ image to a fixed size and picks the interpolation mode from the requested quality,
 * so lower qualities trade smoothness for speed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// An implementation of the interface that uses <see cref="System.Drawing"/> classes
    /// </summary>
    public class GdiImageResizer : Interfaces.IImageResizer
    {
        public Image Resize(Image input, Size destinationSize, BlendedImageQuality quality)
        {
            // The returned bitmap is owned by the caller and keeps the input's pixel format, unless that format is indexed.
            var destinationFormat = (input.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : input.PixelFormat;
            // Graphics.FromImage throws for indexed pixel formats, which is why those formats are
            // drawn into a 32-bit ARGB bitmap instead.
            var destinationImage = new Bitmap(destinationSize.Width, destinationSize.Height, destinationFormat);
            using (var g = Graphics.FromImage(destinationImage))
            {
                // Low uses nearest neighbour, Medium uses low-quality interpolation and High uses
                // high-quality interpolation.
                switch (quality)
                {
                    case BlendedImageQuality.Low:
                        // see http://stackoverflow.com/questions/87753/resizing-an-image-without-losing-any-quality/9142090#9142090
                        g.InterpolationMode = InterpolationMode.NearestNeighbor;
                        break;
                    case BlendedImageQuality.Medium:
                        // see http://stackoverflow.com/questions/87753/resizing-an-image-without-losing-any-quality/9142090#9142090
                        g.InterpolationMode = InterpolationMode.Low;
                        break;
                    case BlendedImageQuality.High:
                        // see http://stackoverflow.com/questions/87753/resizing-an-image-without-losing-any-quality/9142090#9142090
                        g.InterpolationMode = InterpolationMode.High;
                        break;
                    default:
                        throw new UnexpectedCaseException();
                }

                // Stretches the whole source onto the whole target without keeping the aspect
                // ratio. For example, 400x300 resized to 200x200 scales x by 0.5 and y by about
                // 0.67.
                g.DrawImage(input, new Rectangle(new Point(0, 0), destinationSize), 0, 0, input.Width, input.Height,
                            GraphicsUnit.Pixel);

                // Leaving the using block disposes only the Graphics object, and the bitmap
                // returns to the caller.
                return destinationImage;
            }
        }
    }
}
