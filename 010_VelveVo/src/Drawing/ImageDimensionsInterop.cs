using System.Drawing;
using SolletraLib.IncuCyteEmbedded;

namespace VelveVo.Drawing
{
    public static class ImageDimensionsInterop
    {
        /// <summary>
        /// Returns the microns-per-pixel reported by the native imaging code for the given
        /// objective magnification factor.
        /// </summary>
        public static double GetMicronsPerPixel(double dblObjMagFactor)
        {
            return Module1.bec(dblObjMagFactor);
        }

        /// <summary>
        /// The pixel size of an image of the whole corrected field of view.
        /// </summary>
        public static unsafe Size GetCorrectedFovImageDimensions(double dblObjMagFactor, double dblCorrectedFovHeight_mm, double dblCorrectedFovWidth_mm)
        {
            int width = 0, height = 0;
            ImageSiteEngine.CorrectedFovImageDimensions(dblObjMagFactor, dblCorrectedFovHeight_mm, dblCorrectedFovWidth_mm, &width, &height);
            return new Size(width, height);
        }
    }
}
