/*
 * A LockedImage over a new 8-bit indexed bitmap, nCols wide and nRows high, whose locked bytes
 * serve as one 8-bit channel.
 */
using System.Drawing;

using System.Drawing.Imaging;



using Solletra.Drawing;



namespace VelveVo.Processing

{
    public class LockedImage_8u_C1 : LockedImage, IImage8uC1Data

    {

        public override int BitsPerPixel

        {

            get { return 8; }

        }



        public LockedImage_8u_C1 (uint nRows, uint nCols) 

                : base (new Bitmap ((int)nCols, (int)nRows, PixelFormat.Format8bppIndexed))

        {

        }



    }

}
