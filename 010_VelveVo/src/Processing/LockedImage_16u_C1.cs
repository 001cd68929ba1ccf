/*
 * A LockedImage over a new 16-bit greyscale bitmap of nRows by nCols, which can be filled from a
 * ushort array indexed by row, then column.
 */
using System.Drawing;

using System.Drawing.Imaging;



using Solletra.Drawing;



namespace VelveVo.Processing

{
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

        /// <summary>
        /// Copies source[row, column] into the locked rows.
        /// </summary>
        public unsafe LockedImage_16u_C1 (ushort[,] source)

                : this ((uint) source.GetLength (0), (uint) source.GetLength (1))

        {

            for (int row = 0; row < source.GetLength (0); row++)

            {

                // Each row starts StepBytes after the previous one, not nCols*2, because locked
                // rows can be padded; for example, 3 columns need 6 bytes, but GDI+ rounds the
                // stride up to 8.
                ushort* pRow = (ushort*) ((byte*) PData + row * StepBytes);

                for (int col = 0; col < source.GetLength (1); col++)

                    pRow[col] = source[row, col];

            }

        }



    }

}
