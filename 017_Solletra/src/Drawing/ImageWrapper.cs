using System;

namespace Solletra.Drawing
{
    /// <summary>
    /// Material to wrap other values so they could
    /// be counted as image buffers.
    /// </summary>
    public class ImageWrapper : IImageData
    {
        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        public ImageWrapper(IImageData imageData)
        {
            // A null source is rejected before any of its members is read.
            SnAssert.NotNull(imageData);
            // Only the values are copied; the pixel memory stays owned by the source image.
            PData = imageData.PData;
            NRows = imageData.NRows;
            NCols = imageData.NCols;
            StepBytes = imageData.StepBytes;
            BitsPerPixel = imageData.BitsPerPixel;
        }

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        public ImageWrapper(IntPtr aPData, UInt32 aNRows, UInt32 aNCols, Int32 aStepBytes, int bitsPerPixel)
        {
            PData = aPData;
            NRows = aNRows;
            NCols = aNCols;
            StepBytes = aStepBytes;
            BitsPerPixel = bitsPerPixel;
        }

        /// <summary>
        /// Locked from a <see cref="System.Drawing.Bitmap"/>
        /// </summary>
        public ImageWrapper(System.Drawing.Imaging.BitmapData source)
        {
            PData = source.Scan0;
            // Convert.ToUInt32 throws OverflowException on a negative height or width.
            NRows = Convert.ToUInt32(source.Height);
            NCols = Convert.ToUInt32(source.Width);
            // Stride may be negative for a bottom-up bitmap, and it is kept with its sign.
            StepBytes = source.Stride;
            // Bits per pixel come from the bitmap's own format, not from any subclass constant.
            BitsPerPixel = System.Drawing.Image.GetPixelFormatSize(source.PixelFormat);
        }

        /// <summary>
        /// See <see cref="IImageData.PData"/>.
        /// </summary>
        public IntPtr PData { get; private set; }

        /// <summary>
        /// See <see cref="IImageData.NRows"/>.
        /// </summary>
        public UInt32 NRows { get; private set; }

        /// <summary>
        /// See <see cref="IImageData.NCols"/>.
        /// </summary>
        public UInt32 NCols { get; private set; }

        /// <summary>
        /// See <see cref="IImageData.StepBytes"/>.
        /// </summary>
        public Int32 StepBytes { get; private set; }

        /// <summary>
        /// See <see cref="IImageData.BitsPerPixel"/>.
        /// </summary>
        public int BitsPerPixel { get; private set; }
    }


    /// <summary>
    /// Material to wrap a 1 channel 8-bit image
    /// </summary>
    public class Image8uC1Wrapper : ImageWrapper, IImage8uC1Data
    {
        /// <summary>
        /// Number of bits used to represent each pixel
        /// </summary>
        public const int DefinedBitsPerPixel = 8;

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        /// <param name="imageData">The image</param>
        public Image8uC1Wrapper(IImageData imageData)
            : base(imageData)
        {
        }

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        public Image8uC1Wrapper(IntPtr aPData, UInt32 aNRows, UInt32 aNCols, Int32 aStepBytes)
            : base(aPData, aNRows, aNCols, aStepBytes, DefinedBitsPerPixel)
        {
        }

        /// <summary>
        /// Created from a <see cref="System.Drawing.Bitmap"/>
        /// </summary>
        /// <param name="source"></param>
        public Image8uC1Wrapper(System.Drawing.Imaging.BitmapData source)
            : base(source)
        {
        }
    }


    /// <summary>
    /// Material to wrap a 4 channel 8-bit image (aka BGRA).
    /// </summary>
    public class Image8uC4Wrapper : ImageWrapper, IImage8uC4Data
    {
        /// <summary>
        /// Number of bits used to represent each pixel
        /// </summary>
        public const int DefinedBitsPerPixel = 32;

        /// <summary>
        /// Create by supplying wrapped values.
        /// Image is 4 channel BGRA, 8 bits per channel.
        /// </summary>
        /// <param name="imageData">The image</param>
        public Image8uC4Wrapper(IImageData imageData)
            : base(imageData)
        {
        }

        /// <summary>
        /// Create by supplying wrapped values.
        /// Image is 4 channel BGRA, 8 bits per channel.
        /// </summary>
        public Image8uC4Wrapper(IntPtr aPData, UInt32 aNRows, UInt32 aNCols, Int32 aStepBytes)
            : base(aPData, aNRows, aNCols, aStepBytes, DefinedBitsPerPixel)
        {
        }

        /// <summary>
        /// Created from a <see cref="System.Drawing.Bitmap"/>
        /// </summary>
        /// <param name="source"></param>
        public Image8uC4Wrapper(System.Drawing.Imaging.BitmapData source)
            : base(source)
        {
        }
    }


    /// <summary>
    /// Material to wrap a 1 channel 16-bit image
    /// </summary>
    public class Image16uC1Wrapper : ImageWrapper, IImage16uC1Data
    {
        /// <summary>
        /// Number of bits used to represent each pixel
        /// </summary>
        public const int DefinedBitsPerPixel = 16;

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        /// <param name="imageData">The image</param>
        public Image16uC1Wrapper(IImageData imageData)
            : base(imageData)
        {
        }

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        public Image16uC1Wrapper(IntPtr aPData, UInt32 aNRows, UInt32 aNCols, Int32 aStepBytes)
            : base(aPData, aNRows, aNCols, aStepBytes, DefinedBitsPerPixel)
        {
        }

        /// <summary>
        /// Created from a <see cref="System.Drawing.Bitmap"/>
        /// </summary>
        /// <param name="source"></param>
        public Image16uC1Wrapper(System.Drawing.Imaging.BitmapData source)
            : base(source)
        {
        }
    }


    /// <summary>
    /// Material to wrap a 1 channel 32-bit image
    /// </summary>
    public class Image32uC1Wrapper : ImageWrapper, IImage32uC1Data
    {
        /// <summary>
        /// Number of bits used to represent each pixel
        /// </summary>
        public const int DefinedBitsPerPixel = 32;

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        /// <param name="imageData">The image</param>
        public Image32uC1Wrapper(IImageData imageData) :
            base(imageData)
        {
        }

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        public Image32uC1Wrapper(IntPtr aPData, UInt32 aNRows, UInt32 aNCols, Int32 aStepBytes)
            : base(aPData, aNRows, aNCols, aStepBytes, DefinedBitsPerPixel)
        {
        }

        /// <summary>
        /// Created from a <see cref="System.Drawing.Bitmap"/>
        /// </summary>
        /// <param name="source"></param>
        public Image32uC1Wrapper(System.Drawing.Imaging.BitmapData source) :
            base(source)
        {
        }
    }


    /// <summary>
    /// Material to wrap a FLR image.
    /// </summary>
    public class FlrImageWrapper : ImageWrapper, IFlrImageData
    {
        /// <summary>
        /// Number of bits used to represent each pixel
        /// </summary>
        public const int DefinedBitsPerPixel = 16;

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        /// <param name="imageData">The image</param>
        /// <param name="scale">See <see cref="Scale"/></param>
        /// <param name="bias">See <see cref="Bias"/></param>
        public FlrImageWrapper(IImageData imageData, float scale, float bias) :
            base(imageData)
        {
            // Scale and bias are stored unchecked; zero or negative values are accepted.
            Scale = scale;
            Bias = bias;
        }

        /// <summary>
        /// Create by supplying wrapped values.
        /// </summary>
        /// <param name="aPData">See <see cref="IImageData.PData"/></param>
        /// <param name="aNRows">See <see cref="IImageData.NRows"/></param>
        /// <param name="aNCols">See <see cref="IImageData.NCols"/></param>
        /// <param name="aStepBytes">See <see cref="IImageData.StepBytes"/></param>
        /// <param name="aScale">See <see cref="Scale"/></param>
        /// <param name="aBias">See <see cref="Bias"/></param>
        public FlrImageWrapper(IntPtr aPData, UInt32 aNRows, UInt32 aNCols, Int32 aStepBytes, float aScale, float aBias)
            : base(aPData, aNRows, aNCols, aStepBytes, DefinedBitsPerPixel)
        {
            Scale = aScale;
            Bias = aBias;
        }

        /// <summary>
        /// Created from a <see cref="System.Drawing.Bitmap"/>
        /// </summary>
        /// <param name="source">Bitmap to wrap</param>
        /// <param name="aScale">See <see cref="IFlrImageData.Scale"/></param>
        /// <param name="aBias">See <see cref="IFlrImageData.Bias"/></param>
        public FlrImageWrapper(System.Drawing.Imaging.BitmapData source, float aScale, float aBias) :
            base(source)
        {
            Scale = aScale;
            Bias = aBias;
        }

        /// <summary>
        /// See <see cref="IFlrImageData.Scale"/>.
        /// </summary>
        public float Scale { get; private set; }

        /// <summary>
        /// See <see cref="IFlrImageData.Bias"/>.
        /// </summary>
        public float Bias { get; private set; }
    }
}
