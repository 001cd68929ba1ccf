using System;
using System.Drawing;

namespace Solletra.Drawing
{
    /// <summary>
    /// Fits a size into bounds without changing its aspect ratio (width / height).
    /// </summary>
    public class AspectRatioPreservingSizer
    {
        public float GetAspectRatio(SizeF size)
        {
            return size.Height == 0 ? 0 : size.Width / size.Height;
        }

        /// <summary>The largest size of source's shape that fits in bounds.</summary>
        public Size GetBestFit(SizeF source, SizeF bounds)
        {
            double scale = GetConstrainedImageDimensionScaleFactor(source, bounds);
            return new Size((int)Math.Round(source.Width * scale), (int)Math.Round(source.Height * scale));
        }

        public Size GetSizeFromHeight(int height, float aspectRatio)
        {
            return new Size((int)Math.Round(height * aspectRatio), height);
        }

        /// <summary>
        /// The factor that scales the image to fit the viewport: the smaller of the width and
        /// height ratios.
        /// </summary>
        public double GetConstrainedImageDimensionScaleFactor(SizeF image, SizeF viewport)
        {
            if (image.Width <= 0 || image.Height <= 0)
            {
                return 1;
            }
            return Math.Min((double)viewport.Width / image.Width, (double)viewport.Height / image.Height);
        }
    }
}
