/*
 * A LockedImage over a new 32-bit ARGB bitmap; each pixel's four bytes can be read as four 8-bit
 * channels or as one 32-bit value.
 */
using System.Drawing;

using System.Drawing.Imaging;



using Solletra.Drawing;



namespace VelveVo.Processing

{
    public class LockedImage_8u_C4 : LockedImage, IImage8uC4Data, IImage32uC1Data

    {

        public override int BitsPerPixel

        {

            get { return 32; }

        }



        public LockedImage_8u_C4 (uint nRows, uint nCols) 

            : base (new Bitmap ((int)nCols, (int)nRows, PixelFormat.Format32bppArgb))

        {

        }

    }

}
