using System.Drawing;

using System.Drawing.Imaging;



using Solletra.Drawing;



namespace VelveVo.Processing

{
    /// <summary>
    /// Two bytes per pixel in a 16-bit grayscale bitmap. Rows still advance by StepBytes, not NCols
    /// * 2.
    /// </summary>
    public class LockedImage_16u_C1 : LockedImage, IImage16uC1Data

    {

        public override int BitsPerPixel

        {

            get { return 16; }

        }

        public LockedImage_16u_C1 (uint nRows, uint nCols)

                : base (new Bitmap ((int) nCols, (int) nRows, PixelFormat.Format16bppGrayScale))

        {

        }



    }

}
