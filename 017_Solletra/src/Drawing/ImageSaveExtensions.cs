using System.Drawing;
using System.Drawing.Imaging;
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
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                using (var parameters = new EncoderParameters(1))
                {
                    parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)jpegQuality);
                    image.Save(filename, codec, parameters);
                }
            }
            else
            {
                image.Save(filename, format);
            }
        }

        public static byte[] ToPng(this Image image)
        {
            using (var stream = new System.IO.MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>JPEG at the given quality (0-100).</summary>
        public static byte[] ToJpeg(this Image image, int jpegQuality)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (var parameters = new EncoderParameters(1))
            using (var stream = new System.IO.MemoryStream())
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)jpegQuality);
                image.Save(stream, codec, parameters);
                return stream.ToArray();
            }
        }

        /// <summary>The bytes <see cref="Save"/> writes for a TIFF.</summary>
        public static byte[] ToTiff(this Image image, TiffHandler.TiffCompression tiffType, bool tiffTiles)
        {
            var file = System.IO.Path.GetTempFileName();
            try
            {
                SaveTiff(image, file, tiffType, tiffTiles);
                return System.IO.File.ReadAllBytes(file);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        private static void SaveTiff(Image image, string filename, TiffHandler.TiffCompression tiffType, bool tiffTiles)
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
            using (Tiff tiff = Tiff.Open(filename, "w"))
            {
                TiffHandler.WriteTiffTags(tiff, tags);
                TiffHandler.WriteOutputData(tiff, pixels, tiffType, tiffTiles);
                tiff.WriteDirectory();
            }
        }
    }
}
