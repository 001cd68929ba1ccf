/*
 * A 16-bit single-channel locked image that also carries the scale and bias IFlrImageData asks
 * for; both are set once in either constructor and read back unchanged.
 */
using System.Drawing.Imaging;



using Solletra.Drawing;



namespace VelveVo.Processing

{
    public class LockedFlrImage : LockedImage_16u_C1, IFlrImageData

    {

        private float _scale;

        private float _bias;



        /// <summary>
        /// The base constructor copies the array's pixels before scale and bias are stored.
        /// </summary>
        public LockedFlrImage (ushort[,] source, float scale, float bias) : base (source)

        {

            _scale = scale;

            _bias = bias;

        }



        public LockedFlrImage (uint nRows, uint nCols, float scale, float bias)

                : base (nRows, nCols) 

        {

            _scale = scale;

            _bias = bias;

        }



        public virtual float Scale

        {

            get { return _scale; }

        }



        public virtual float Bias

        {

            get { return _bias; }

        }

    }

}
