using System.Linq;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Drawing
{
    /// <summary>
    /// Class for quick lookups for a variety of things.
    /// </summary>
    public class DrawingHelper
    {
        #region Singleton Impl
        /// <summary>
        /// Gets the instance of the singleton.
        /// </summary>
        /// <value>The one.</value>
        public static DrawingHelper One
        {
            get
            {
                if (_one == null)
                {
                    _one = new DrawingHelper();
                }

                return _one;
            }
        }
        private static DrawingHelper _one;
        #endregion
        /// <summary>
        /// Gets the image dimension in pixels from mm using the concept of micronsPerPixel.
        /// </summary>
        /// <param name="micronsPerPixel">The microns per pixel.</param>
        /// <param name="dimension_mm">The dimension in mm.</param>
        /// <returns></returns>
        public int GetImageDimensionInPixels(float micronsPerPixel, float dimension_mm)
        {
            float um_per_pix = micronsPerPixel / 1000.0f;

            int dim_pix = (int)((dimension_mm / (um_per_pix)) + 0.5);

            return dim_pix;
        }
        public int GetImageDimensionInPixels(float micronsPerPixel, double dimension_mm)
        {
            return GetImageDimensionInPixels(micronsPerPixel, (float)dimension_mm);
        }

        /// <summary>
        /// Gets the dimension in mm from pixels using the concept of microns per pixel.
        /// </summary>
        /// <param name="micronsPerPixel">The microns per pixel.</param>
        /// <param name="dimension_pixels">The dimension in pixels.</param>
        /// <returns></returns>
        public float GetImageDimensionInMillimeters(float micronsPerPixel, int dimension_pixels)
        {
            float um_per_pix = micronsPerPixel / 1000.0f;

            float dim_mm = (float)dimension_pixels * um_per_pix;

            return dim_mm;
        }

        /// <summary>
        /// Same as the float version, but the division and multiplication are done in double.
        /// </summary>
        public double GetImageDimensionInMillimeters_double(float micronsPerPixel, int dimension_pixels)
        {
            double um_per_pix = micronsPerPixel / 1000.0;

            double dim_mm = dimension_pixels * um_per_pix;

            return dim_mm;
        }
    }
}
