using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Solletra.Drawing.DataBackedImages
{
    /// <summary>
    /// Base class, use the derived classes
    /// </summary>
    public abstract class LockingBitmapImageData : ILockingImage8uC4Data
    {
        #region ILockingImage8uC4Data public

        public abstract int BitsPerPixel { get; }

        public uint NCols => Image != null ? Image.Width.ToUint32() : 0;

        public uint NRows => Image != null ? Image.Height.ToUint32() : 0;

        public Bitmap Image { get; protected set; }
        private BitmapData _bitmapData;
        private bool _isLocked;

        public IntPtr PData
        {
            get
            {
                if (!_isLocked)
                {
                    // Report with a custom error message
                    throw new SolletraApplicationException("Attempt access a bitmap backed image that was not locked.");   
                }

                return _bitmapData.Scan0;
            }
        }

        /// <summary>
        /// Stride is only valid while the bitmap is locked, and before the first Lock it is read
        /// from an empty BitmapData.
        /// </summary>
        public int StepBytes => _bitmapData.Stride;

        public void Lock()
        {
            if (_isLocked)
            {
                // Report with a custom error message
                throw new SolletraApplicationException("Attempt access a bitmap backed image that was already locked.");
            }

            if (Image == null)
            {
                // Report with a custom error message
                throw new SolletraApplicationException("Attempt access a bitmap backed image that had a null bitmap.");
            }

            // The lock covers the whole bitmap in read-write mode, using the pixel format of the
            // derived class.
            _bitmapData = Image.LockBits(new Rectangle(Point.Empty, Image.Size),
                ImageLockMode.ReadWrite, PixelFormat);
            _isLocked = true;
        }

        public void Unlock()
        {
            if (!_isLocked)
            {
                // Report with a custom error message
                throw new SolletraApplicationException("Attempt to Unlock a bitmap backed image that was not locked.");   
            }

            Image.UnlockBits(_bitmapData);
            _isLocked = false;
        }

        #endregion

        /// <summary>
        /// This runs only if a caller left the bitmap locked, and it releases the lock that was
        /// never undone.
        /// </summary>
        ~LockingBitmapImageData()
        {
            // Release the unmanaged memory of the bitmap, for some reason it doesn't get released otherwise.
            if (_isLocked)
            {
                try
                {
                    Unlock();
                }
                catch (Exception)
                {
                    // The bitmap may already have been finalized; nothing more can be released here.
                }
            }
        }

        protected abstract PixelFormat PixelFormat { get; }
    }

    #region Bitmap class implementers

    // Derived class for a bitmap with a byte buffer behind it.
    public class LockingBitmap8uC4Data : LockingBitmapImageData
    {
        public const int DefinedBitsPerPixel = 32;

        // Default image format is 32 bits per pixel for this class: ImageType.RgbNoColorMap
        public LockingBitmap8uC4Data(int width, int height)
        {
            Image = new Bitmap(width, height, PixelFormat);
        }

        #region LockingBitmapImageData abstracts

        public override int BitsPerPixel => DefinedBitsPerPixel;
        protected override PixelFormat PixelFormat => PixelFormat.Format32bppArgb;
        #endregion
    }

    #endregion
}
