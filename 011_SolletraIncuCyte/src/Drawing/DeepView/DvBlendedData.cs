/*
 * Pairs a rendered blended bitmap with the image view it was produced for.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvBlendedData
    {
        public Bitmap ImageData;
        public DvImageView View;

        public DvBlendedData(Bitmap imageData, DvImageView view)
        {
            ImageData = imageData;
            View = view;
        }
    }
}
