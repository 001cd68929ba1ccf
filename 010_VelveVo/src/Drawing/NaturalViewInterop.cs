using SolletraLib.IncuCyteEmbedded;

namespace VelveVo.Drawing

{
    public class NaturalViewInterop

    {
        /// <summary>
        /// The image's size as drawn after the clockwise rotation applied before it was saved.
        /// </summary>
        unsafe public static ImageSize_mm OrientForDrawing (double dblWidth_mm, double dblHeight_mm, int nPreSaveClockwiseRotation)
        {
            double width = 0, height = 0;
            ImageSiteEngine.OrientForDrawing (dblWidth_mm, dblHeight_mm, nPreSaveClockwiseRotation, &width, &height);
            return new ImageSize_mm { Width = width, Height = height };
        }
    }

}
