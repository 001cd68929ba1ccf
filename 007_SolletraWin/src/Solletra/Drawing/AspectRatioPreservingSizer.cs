using System;
using System.Drawing;

namespace Solletra.Drawing
{
    /// <summary>
    /// Scales a size to fit other bounds without changing its width-to-height ratio.
    /// </summary>
    public class AspectRatioPreservingSizer
    {
        /// <summary>Width over height; 0 for a size with no height.</summary>
        public double GetAspectRatio(Size size)
        {
            return size.Height == 0 ? 0 : (double)size.Width / size.Height;
        }

        /// <summary>The size of the given height and aspect ratio.</summary>
        public Size GetSizeFromHeight(int height, double aspectRatio)
        {
            return new Size((int)Math.Round(height * aspectRatio), height);
        }

        /// <summary>
        /// The factor that scales the image so that it just fits the bounds: the smaller of the
        /// width and height ratios. A 400x200 image in 200x200 bounds gives 0.5.
        /// </summary>
        public double GetConstrainedImageDimensionScaleFactor(Size imageSize, Size bounds)
        {
            if (imageSize.Width <= 0 || imageSize.Height <= 0)
                return 1.0;
            return Math.Min((double)bounds.Width / imageSize.Width, (double)bounds.Height / imageSize.Height);
        }

        /// <summary>The largest size with the source's aspect ratio that fits the bounds.</summary>
        public Size GetBestFit(Size source, Size bounds)
        {
            double factor = GetConstrainedImageDimensionScaleFactor(source, bounds);
            return new Size((int)(source.Width * factor), (int)(source.Height * factor));
        }
    }
}
