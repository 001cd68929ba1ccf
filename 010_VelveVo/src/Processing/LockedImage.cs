using System;



using System.Drawing;

using System.Drawing.Imaging;

using System.Runtime.InteropServices;



namespace VelveVo.Processing

{
	/// <summary>
	/// Represents an Image that has its bitmap locked for scanning.  Warning:  You must call Dispose (which unlocks the bits)
	/// for the internal image data to be updated.
	/// </summary>

	public abstract class LockedImage : IDisposable

	{

        protected Bitmap _data;



        protected BitmapData _info;



        /// <summary>
        /// Scan0 is the first locked row. Rows are StepBytes apart, which can exceed NCols *
        /// BitsPerPixel / 8 because of row padding.
        /// </summary>
        public virtual IntPtr PData

        {

            get

            {

                return _info.Scan0;

            }

        }



        public virtual uint NRows

        {

            get

            {

                return (uint) _info.Height;

            }

        }



        public virtual uint NCols

        {

            get

            {

                return (uint) _info.Width;

            }

        }

        

        public virtual int StepBytes

        {

            get

            {

                return _info.Stride;

            }

        }



        public abstract int BitsPerPixel

        {

            get;

        }



        /// <summary>
        /// Locks the whole bitmap read-write in its own pixel format for the life of this object.
        /// </summary>
        protected LockedImage (Bitmap data)

        {

            _data = data;

            Rectangle rectangle = new Rectangle (0, 0, _data.Width, data.Height);

            _info = _data.LockBits (rectangle, ImageLockMode.ReadWrite, _data.PixelFormat);

        }



        private void UnlockImage ()

        {

            _data.UnlockBits (_info);

        }



        /// <summary>
        /// Unlocks the bits, then disposes the bitmap the image was made on.
        /// </summary>
        protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)

        {

            if (disposing)

            {

                _data.UnlockBits (_info);

                _data.Dispose ();

            }

        }



        public void Dispose ()

        {

            this.Dispose (true);

            GC.SuppressFinalize (this);

        }

	}

}
