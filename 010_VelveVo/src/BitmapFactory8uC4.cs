/*
 * Owns one 32-bit ARGB GDI+ bitmap and keeps it locked for read-write, so callers reach its pixels
 * through PData, NRows, NCols and the step properties. Resize replaces the bitmap only when the
 * size changes, and it locks the new one at once. PopBitmap unlocks the bitmap and hands it to the
 * caller, and Dispose unlocks and disposes whatever is still held. The pixel properties read
 * _info, so they only work between a Resize and the next PopBitmap or Dispose.
 */
using System;



using System.Drawing;

using System.Drawing.Imaging;

using System.Runtime.InteropServices;





namespace VelveVo

{
    public class BitmapFactory8uC4 : IDisposable

    {

        protected Bitmap _data;



        protected BitmapData _info;



        /// <summary>
        /// Unlocks before disposing, because the lock data must go back to the bitmap while that
        /// bitmap still exists; clearing _data makes a later call do nothing.
        /// </summary>
        private void ReleaseBitmap ()

        {

            UnlockBits ();

            Bitmap bitmap = _data;

            if (bitmap != null)

            {

                bitmap.Dispose ();

                _data = null;

            }

        }



        protected void UnlockBits ()

        {

            BitmapData bitmapData;

            Bitmap bitmap = _data;

            if (bitmap != null)

            {

                bitmapData = _info;

                if (bitmapData != null)

                {

                    bitmap.UnlockBits (bitmapData);

                }

            }

            // Cleared even when nothing was locked, so a second call to UnlockBits does nothing.
            _info = null;

        }



        public BitmapFactory8uC4 ()

        {

            _data = null;

            _info = null;

        }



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



        public virtual int StepElements

        {

            get

            {

                // Gives the pixels per row including padding, at 4 bytes per pixel; for example, a
                // stride of 400 gives 100.
                return _info.Stride/4;

            }

        }



        public void Resize (uint nRows, uint nCols)

        {

            Bitmap bitmap = _data;

            if (bitmap != null && bitmap.Height == (int) nRows)

            {

                bitmap = _data;

                if (bitmap.Width == (int) nCols)

                {

                    return;

                }

            }

            // The new bitmap is built and locked before the old one is released, so if
            // construction throws, the object keeps its previous, still locked bitmap.
            Bitmap newBitmap = new Bitmap ((int) nCols, (int) nRows, PixelFormat.Format32bppArgb);

            BitmapData bitmapData = newBitmap.LockBits (new Rectangle (0, 0, newBitmap.Width, newBitmap.Height), ImageLockMode.ReadWrite, newBitmap.PixelFormat);

            UnlockBits ();

            bitmap = _data;

            if (bitmap != null)

            {

                bitmap.Dispose ();

            }

            _data = newBitmap;

            _info = bitmapData;

        }



        public Bitmap PopBitmap ()

        {

            UnlockBits ();

            Bitmap bitmap = _data;

            // Cleared so that Dispose no longer disposes the bitmap, which the caller now owns;
            // the next Resize allocates a fresh one.
            _data = null;

            return bitmap;

        }



        protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)

        {

            if (disposing)

            {

                ReleaseBitmap ();

            }

        }



        public void Dispose ()

        {

            this.Dispose (true);

            GC.SuppressFinalize (this);

        }

    }

}
