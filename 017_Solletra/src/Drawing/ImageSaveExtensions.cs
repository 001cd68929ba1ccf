using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;
using Solletra.Drawing.Tiffs;

namespace Solletra.Drawing
{
    public static class ImageSaveExtensions
    {
        /// <summary>
        /// Saves the image in the given format: JPEG at jpegQuality (0-100), TIFF as 8-bit RGB
        /// with the given compression and layout (tiles or strips), any other format as GDI+ does.
        /// </summary>
        public static void Save(this Image image, string filename, ImageFormat format, int jpegQuality, TiffHandler.TiffCompression tiffType, bool tiffTiles)
        {
            if (format.Guid == ImageFormat.Tiff.Guid)
            {
                SaveTiff(image, filename, tiffType, tiffTiles);
            }
            else if (format.Guid == ImageFormat.Jpeg.Guid)
            {
                using (var parameters = JpegQuality(jpegQuality))
                {
                    image.Save(filename, JpegCodec, parameters);
                }
            }
            else
            {
                image.Save(filename, format);
            }
        }

        internal static ImageCodecInfo JpegCodec => ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);

        internal static EncoderParameters JpegQuality(int quality)
        {
            var parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
            return parameters;
        }

        private static void SaveTiff(Image image, string filename, TiffHandler.TiffCompression tiffType, bool tiffTiles)
        {
            using (Tiff tiff = Tiff.Open(filename, "w"))
            {
                WriteTiff(image, tiff, tiffType, tiffTiles);
            }
        }

        internal static void WriteTiff(Image image, Tiff tiff, TiffHandler.TiffCompression tiffType, bool tiffTiles)
        {
            int width = image.Width;
            int height = image.Height;
            var pixels = new byte[width * 3 * height];
            using (var rgb = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(rgb))
                {
                    g.DrawImage(image, new Rectangle(0, 0, width, height));
                }
                BitmapData data = rgb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width * 3, width * 3);
                }
                rgb.UnlockBits(data);
            }
            // GDI+ keeps blue first.
            for (int i = 0; i < pixels.Length; i += 3)
            {
                byte blue = pixels[i];
                pixels[i] = pixels[i + 2];
                pixels[i + 2] = blue;
            }

            var tags = new TiffHandler.TiffTags
            {
                ImageWidth = width,
                ImageLength = height,
                BitsPerSample = 8,
                SamplesPerPixel = 3,
                SampleFormat = SampleFormat.UINT,
                PhotometricInterpretation = Photometric.RGB,
                PlanarConfiguration = PlanarConfig.CONTIG,
                Orientation = Orientation.TOPLEFT,
                XResolution = image.HorizontalResolution,
                YResolution = image.VerticalResolution,
                ResolutionUnit = ResUnit.INCH
            };
            TiffHandler.WriteTiffTags(tiff, tags);
            TiffHandler.WriteOutputData(tiff, pixels, tiffType, tiffTiles);
            tiff.WriteDirectory();
        }
    }
}

namespace Solletra
{
    using Solletra.Drawing;

    /// <summary>
    /// An image as the bytes of an image file, for exports.
    /// </summary>
    public static class ImageBytesExtensions
    {
        /// <summary>The image as PNG file bytes.</summary>
        public static byte[] ToPng(this Image image)
        {
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>The image as JPEG file bytes at the given quality (0-100).</summary>
        public static byte[] ToJpeg(this Image image, int quality)
        {
            using (var ms = new MemoryStream())
            using (var parameters = ImageSaveExtensions.JpegQuality(quality))
            {
                image.Save(ms, ImageSaveExtensions.JpegCodec, parameters);
                return ms.ToArray();
            }
        }

        /// <summary>The image as the bytes of an RGB TIFF file, written as <see cref="ImageSaveExtensions.Save"/> writes it.</summary>
        public static byte[] ToTiff(this Image image, TiffHandler.TiffCompression tiffType, bool tiffTiles)
        {
            var ms = new MemoryStream();
            using (Tiff tiff = Tiff.ClientOpen("in-memory", "w", ms, new TiffStream()))
            {
                ImageSaveExtensions.WriteTiff(image, tiff, tiffType, tiffTiles);
            }
            return ms.ToArray();
        }
    }
}
