/*
 * Describes an image point for tooltips as two lines: the pixel coordinates, then the image size.
 * UnitsPerPixel always reports zero.
 */
using System;
using System.Drawing;

using Solletra.Drawing;


namespace Solletra.Win.PictureShowing
{
    public class TooltipProvider : IPointDescriber
    {
        public float UnitsPerPixel
        {
            get
            {
                return (0);
            }
        }


        public string DescribePoint(Point point, Size imageSize)
        {
            // Example: point (3, 7) in a 640x480 image gives "Pixel: (3, 7)", then "Size:
            // 640x480".
            return ("Pixel: ({0}, {1})".FormatSafe(point.X, point.Y) // "Pixel: (X,Y)"
                + "{0}Size: {1}x{2}".FormatSafe(Environment.NewLine, imageSize.Width, imageSize.Height));
        }
    }
}
