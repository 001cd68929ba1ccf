/*
 * Holds an 8-bit single-channel grayscale image in a FreeImage bitmap managed by FiBase. Instances
 * come from the public constructors or from factory methods that load a file, an in-memory file,
 * or frames of a multipage TIFF. Saving sends TIFF through the base class's TIFF path with its
 * compression and tiling options. JPEG and PNG are mapped to FreeImage format and flag pairs
 * instead. GetPixel reads one byte straight from FreeImage's row memory after a bounds check.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Solletra.Drawing.Tiffs;
using FreeImageAPI;

namespace Solletra.Drawing.FreeImages
{
    public class Fi8Gray : FiBase, IImage8uC1Data, I8BitGrayImage, ILockingImage8uC1Data
    {
        public override int BitsPerPixel => 8;

        /// <summary>
        /// Creates an object with no bitmap yet; CloneImage and the factory methods supply the
        /// bitmap afterwards.
        /// </summary>
        private Fi8Gray()
        { }

        public Fi8Gray(int width, int height, SnTiffTags snTiffTags = null) : base(width, height, snTiffTags)
        { }

        public Fi8Gray(FiBase image, int topLeftX, int topLeftY, int width, int height) : base(
            image,
            topLeftX,
            topLeftY,
            width,
            height)
        { }

        protected override FIBITMAP AllocateImage(int width, int height)
        {
            // A standard bitmap at 8 bits per pixel, with zero for all three colour masks.
            return FreeImage.AllocateT(FREE_IMAGE_TYPE.FIT_BITMAP, width, height, BitsPerPixel, 0, 0, 0);
        }

        public I8BitGrayImage CloneImage()
        {
            AssertNotDisposed();
            var newImage = new Fi8Gray();
            // FreeImage.Copy over the full width and height gives a separate native bitmap, so the
            // clone and the source can be disposed independently.
            newImage._fiBitmap = FreeImage.Copy(_fiBitmap, 0, 0, Width, Height);
            CloneImageBase(this, newImage);
            return newImage;
        }

        public override object Clone()
        {
            return CloneImage();
        }

        public static Fi8Gray FromFilename(string filename)
        {
            var i = new Fi8Gray();
            FromFilename(i, filename);
            return i;
        }

        /// <summary>
        /// Creates all frames for a multi page TIFF from a stream.
        /// Wrapper around FreeImage.LoadFromStream(mem, (FREE_IMAGE_LOAD_FLAGS)0):
        /// http://freeimage.sourceforge.net/fnref/fnref_e6f1._0402fi002eload_0020family.html
        /// </summary>
        public static List<Fi8Gray> FromMultipageTiff(System.IO.Stream stream, int frameCount)
        {
            // The multipage handle is opened once and shared by every frame read below.
            var multi = MultiBitmapTiffFromStream(stream);
            var images = new List<Fi8Gray>();

            // frameCount is taken as given; the loop reads frames 0 through frameCount - 1 from
            // the same handle.
            for (var i = 0; i < frameCount; i++)
            {
                var fiImage = new Fi8Gray();
                FrameFromMultiPageTiff(fiImage, multi, i);
                images.Add(fiImage);
            }
            // Closed only after every frame has been read, since each frame is read through this
            // handle.
            FreeImage.CloseMultiBitmap(multi, 0);
            return images;
        }

        /// <summary>
        /// Reads a single frame and leaves the handle open, so the caller still owns multi and has
        /// to close it.
        /// </summary>
        public static Fi8Gray FromMultPageTiff(FIMULTIBITMAP multi, int frameIndex)
        {
            var fiImage = new Fi8Gray();
            FrameFromMultiPageTiff(fiImage, multi, frameIndex);
            return fiImage;
        }

        public static Fi8Gray FromInMemoryFile(byte[] memory)
        {
            var i = new Fi8Gray();
            FromInMemoryFile(i, memory);
            return i;
        }

        public static Fi8Gray FromInMemoryFileLoadFlip(byte[] memory)
        {
            var i = new Fi8Gray();
            FromInMemoryFileLoadFlip(i, memory);
            return i;
        }

        /// <summary>
        /// Only JPEG and PNG map here; Gray8Tiff is routed away before this is called, and any
        /// other value throws UnexpectedCaseException.
        /// </summary>
        private SaveParameters LookupSaveParameters(SaveFormat8BitGray format, bool compress)
        {
            switch (format)
            {
                case SaveFormat8BitGray.Gray8Jpeg:
                    // Note http://freeimage.sourceforge.net/fnref/fnref_cc17._007236affc282015aa7131999ae5c480
                    // "The lower the value, the lower the compression rate."
                    return new SaveParameters(FREE_IMAGE_FORMAT.FIF_JPEG, FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYSUPERB);
                case SaveFormat8BitGray.Gray8Png:
                    return new SaveParameters(FREE_IMAGE_FORMAT.FIF_PNG, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                default:
                    throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// Saves the image to disk.
        /// http://freeimage.sourceforge.net/functions.html#2.4%20Loading%20and%20saving:%20Plugin%20independent
        /// </summary>
        public void Save(SaveFormat8BitGray format, bool attemptCompression, string filename, 
            TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
        {
            SnAssert.NotNull(filename);

            // tiffType and tiffTiles are used only on this branch; JPEG and PNG ignore them.
            if (format == SaveFormat8BitGray.Gray8Tiff)
            {
                // Special, call the totally different method to deal with TIFFtags.
                Save(SnTiffHandler.TiffImageType.GRAY_8, attemptCompression, filename, tiffType, tiffTiles);
                return;
            }

            var p = LookupSaveParameters(format, attemptCompression);
            Save(p, filename);
        }

        public byte[] SaveToMemory(SaveFormat8BitGray format, bool attemptCompression,
            TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
        {
            byte[] byteArray = null;

            if (format == SaveFormat8BitGray.Gray8Tiff)
            {
                // Special, call the totally different method to deal with TIFFtags.
                byteArray = base.SaveToMemory(SnTiffHandler.TiffImageType.GRAY_8, attemptCompression, tiffType,
                    tiffTiles);
            }
            else
            {
                // Same mapping as Save, but the encoded bytes are returned instead of being
                // written to a file.
                var p = LookupSaveParameters(format, attemptCompression);
                byteArray = SaveToMemory(p);
            }

            return byteArray;
        }

        // Returns unconverted data values from left/top columns
        public byte GetPixel(System.Drawing.Point pt)
        {
            return GetPixel(pt.X, pt.Y);
        }

        // Returns unconverted data values from left/top columns
        public unsafe byte GetPixel(int x, int y)
        {
            // The index checks come first because the pointer read below does no bounds checking
            // of its own.
            AssertNotDisposed();
            var fiWidth = Width;
            var fiHeight = Height;
            if (x < 0 || x >= fiWidth)
            {
                throw new ArgumentOutOfRangeException(nameof(x));
            }

            if (y < 0 || y >= fiHeight)
            {
                throw new ArgumentOutOfRangeException(nameof(y));
            }

            //Pointer arithmetic
            return ((byte*)FreeImage.GetScanLine(_fiBitmap, y))[x];
        }

        public override SnTiffHandler.TiffImageType TiffImageType => SnTiffHandler.TiffImageType.GRAY_8;
    }
}
