using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;

namespace Solletra.Drawing.DataBackedImages
{
    /*
 This is an implementation of a lockable image container backed
 by a collection of the FreeImageGray wrapper classes.
 This allows opening and saving a number of formats.
 
 The main extra advantage is loading and saving multipage TIFFs, which is not
 supported by the .Net framework, see http://msdn.microsoft.com/en-us/library/ff720042(v=vs.110).aspx.
 
 However, note that only non-compressed data can be saved in
 FreeImages multi page class interface...
 https://sourceforge.net/p/freeimage/discussion/36111/thread/97e0d607/
 */
    public abstract class FiImageList<T> : DisposableBase, IEnumerable<T> where T : FiBase
    {
        /// <summary>
        /// Throws once the list has been disposed, because _images is set to null at that point.
        /// </summary>
        public int Count => _images.Count;

        public T First()
        {
            return _images.Any() ? _images.First() : null;
        }

        public SnTiffTags Tags
        {
            get
            {
                // Tags are kept only on the first frame, which stands for the whole file.
                return _images.Any() ? First().Tags : null;
            }

            set
            {
                // Setting tags needs at least one frame to store them on.
                SnAssert.IsTrue(_images.Any());
                First().Tags = value;
            }
        }

        public void FlipVertical()
        {
            _images.ForEach(x => x.FlipVertical());
        }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    // Dispose managed objects
                    if (_images != null)
                    {
                        // The list owns its frames and disposes of them, so callers must not use
                        // frames they got from it after disposal.
                        _images.ForEach(x => x.Dispose());
                    }
                    _images = null;
                }
            }

            base.Dispose(userCalled);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _images.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _images.GetEnumerator();
        }

        /// <summary>
        /// Compile the list of images to a multi directory tiff byte array
        /// </summary>
        public byte[] ToByteArrayTiff()
        {
            // Every frame is written with the first frame's tags.
            return MultiDirectoryTiffHandler.CompileToByteArrayTiff(this, Tags);
        }

        protected List<T> _images = new List<T>();
    }

    public static class FiImageListExtensions
    {
        /// <summary>
        /// The list as a multi directory TIFF (<see cref="FiImageList{T}.ToByteArrayTiff"/>); no list gives null.
        /// </summary>
        public static byte[] CompileToByteArrayTiff<T>(this FiImageList<T> images) where T : FiBase
        {
            return images?.ToByteArrayTiff();
        }
    }

    /// <summary>
    /// Represents a list of 8-bit grayscale FreeImages, from a single file
    /// (probably a multi page TIFF).
    /// </summary>
    public class Fi8ImageList : FiImageList<Fi8Gray>, ILockingImage8uC1List
    {
        #region ILockingImage16uList

        public ILockingImage8uC1Data GetImage(int index)
        {
            // The frame comes back without a copy and stays owned by the list.
            return _images[index];
        }

        public ILockingImage8uC1Data AddImage(uint nRows, uint nCols)
        {
            // The interface takes rows then columns, while Fi8Gray takes width then height, so the
            // arguments are swapped here. Values above int.MaxValue throw an exception.
            var image = new Fi8Gray(Convert.ToInt32(nCols), Convert.ToInt32(nRows));
            _images.Add(image);
            return image;
        }

        #endregion
    }

    /// <summary>
    /// Represents a list of 16-bit grayscale FreeImages, from a single file
    /// (probably a multi page TIFF).
    /// </summary>
    public class Fi16ImageList : FiImageList<Fi16Gray>, ILockingImage16uC1List
    {
        #region ILockingImage16uList

        public ILockingImage16uC1Data GetImage(int index)
        {
            return _images[index];
        }

        public ILockingImage16uC1Data AddImage(uint nRows, uint nCols)
        {
            var image = new Fi16Gray(Convert.ToInt32(nCols), Convert.ToInt32(nRows));
            _images.Add(image);
            return image;
        }

        #endregion
    }

    /// <summary>
    /// Represents a list of 32-bit labelled image FreeImages, from a single file
    /// (probably a multi page TIFF).
    /// </summary>
    public class Fi32ImageList : FiImageList<Fi32Labeled>, ILockingImage32uC1List
    {
        #region ILockingImage16uList

        public ILockingImage32uC1Data GetImage(int index)
        {
            return _images[index];
        }

        public ILockingImage32uC1Data AddImage(uint nRows, uint nCols)
        {
            var image = new Fi32Labeled(Convert.ToInt32(nCols), Convert.ToInt32(nRows));
            _images.Add(image);
            return image;
        }

        #endregion
    }
}
