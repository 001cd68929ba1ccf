using System;
using System.IO;
using BitMiracle.LibTiff.Classic;
using FreeImageAPI;

namespace Solletra.Drawing.Tiffs
{
    /// <summary>
    /// Base of the TIFF writers: the baseline tags of one page (<see cref="TiffTags"/>), and the
    /// reading and writing of one page's pixels, tiled or in strips, through LibTiff.
    /// </summary>
    public abstract class TiffHandler
    {
        public enum TiffCompression
        {
            None,
            /// <summary>The program's default, <see cref="SolletraConstants.Drawing.TiffDefaultCompression"/>.</summary>
            Default,
            Lzw,
            Jpeg,
            AdobeDeflate,
            Deflate,
            CCITT4,
            LZW = Lzw,
            JpegLoss = Jpeg,
            CCITTFAXG4 = CCITT4,
            /// <summary>Lossless JPEG; LibTiff writes no lossless JPEG, so saving in it throws.</summary>
            JpegLossless,
            /// <summary>Lossless JPEG with Huffman tables; saving in it throws as for JpegLossless.</summary>
            JpegLosslessHFBX
        }

        /// <summary>
        /// Baseline tags of one page; a null field is not written.
        /// </summary>
        public struct TiffTags
        {
            public int? ImageWidth;
            public int? ImageLength;
            public short? BitsPerSample;
            public short? SamplesPerPixel;
            public SampleFormat? SampleFormat;
            public double? XResolution;
            public double? YResolution;
            public ResUnit? ResolutionUnit;
            public Orientation? Orientation;
            public Photometric? PhotometricInterpretation;
            public PlanarConfig? PlanarConfiguration;
            public double[] SMinSampleValue;
            public double[] SMaxSampleValue;
            public string Software;
            public string DateTime;
            public string ImageDescription;

            public void SetNull()
            {
                this = new TiffTags();
            }
        }

        /// <summary>
        /// How the first page of a file is stored.
        /// </summary>
        public struct TiffCompressionInfo
        {
            public TiffCompression? Compression;
            public bool? Tiles;
        }

        /// <summary>
        /// Edge of the square tiles written by <see cref="WriteOutputData(Tiff, byte[], TiffCompression, bool)"/>.
        /// </summary>
        protected const int TileEdge = 256;

        protected const string DefaultTIFFTAG_SOFTWARE = "Solletra";

        /// <summary>
        /// TIFF DateTime tag format, "YYYY:MM:DD HH:MM:SS".
        /// </summary>
        protected static string FormatDateTime(DateTime dateTime)
        {
            return dateTime.ToString("yyyy:MM:dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static void Initialize3rdParty()
        {
            SnTiffTags.Initialize3rdParty();
        }

        #region Tags

        public static void WriteTiffTags(Tiff image, TiffTags tags)
        {
            if (tags.ImageWidth.HasValue) image.SetField(TiffTag.IMAGEWIDTH, tags.ImageWidth.Value);
            if (tags.ImageLength.HasValue) image.SetField(TiffTag.IMAGELENGTH, tags.ImageLength.Value);
            if (tags.BitsPerSample.HasValue) image.SetField(TiffTag.BITSPERSAMPLE, tags.BitsPerSample.Value);
            if (tags.SamplesPerPixel.HasValue) image.SetField(TiffTag.SAMPLESPERPIXEL, tags.SamplesPerPixel.Value);
            if (tags.SampleFormat.HasValue) image.SetField(TiffTag.SAMPLEFORMAT, tags.SampleFormat.Value);
            if (tags.XResolution.HasValue) image.SetField(TiffTag.XRESOLUTION, tags.XResolution.Value);
            if (tags.YResolution.HasValue) image.SetField(TiffTag.YRESOLUTION, tags.YResolution.Value);
            if (tags.ResolutionUnit.HasValue) image.SetField(TiffTag.RESOLUTIONUNIT, tags.ResolutionUnit.Value);
            if (tags.Orientation.HasValue) image.SetField(TiffTag.ORIENTATION, tags.Orientation.Value);
            if (tags.PhotometricInterpretation.HasValue) image.SetField(TiffTag.PHOTOMETRIC, tags.PhotometricInterpretation.Value);
            if (tags.PlanarConfiguration.HasValue) image.SetField(TiffTag.PLANARCONFIG, tags.PlanarConfiguration.Value);
            // LibTiff keeps one value for all samples.
            if (tags.SMinSampleValue != null && tags.SMinSampleValue.Length > 0) image.SetField(TiffTag.SMINSAMPLEVALUE, tags.SMinSampleValue[0]);
            if (tags.SMaxSampleValue != null && tags.SMaxSampleValue.Length > 0) image.SetField(TiffTag.SMAXSAMPLEVALUE, tags.SMaxSampleValue[0]);
            if (tags.Software != null) image.SetField(TiffTag.SOFTWARE, tags.Software);
            if (tags.DateTime != null) image.SetField(TiffTag.DATETIME, tags.DateTime);
            if (tags.ImageDescription != null) image.SetField(TiffTag.IMAGEDESCRIPTION, tags.ImageDescription);
        }

        /// <summary>
        /// The tags of the current directory; a tag the file lacks stays null.
        /// </summary>
        public static TiffTags ReadTiffTags(Tiff image)
        {
            var tags = new TiffTags();
            FieldValue[] v;
            if ((v = image.GetField(TiffTag.IMAGEWIDTH)) != null) tags.ImageWidth = v[0].ToInt();
            if ((v = image.GetField(TiffTag.IMAGELENGTH)) != null) tags.ImageLength = v[0].ToInt();
            if ((v = image.GetField(TiffTag.BITSPERSAMPLE)) != null) tags.BitsPerSample = v[0].ToShort();
            if ((v = image.GetField(TiffTag.SAMPLESPERPIXEL)) != null) tags.SamplesPerPixel = v[0].ToShort();
            if ((v = image.GetField(TiffTag.SAMPLEFORMAT)) != null) tags.SampleFormat = (SampleFormat)v[0].ToInt();
            if ((v = image.GetField(TiffTag.XRESOLUTION)) != null) tags.XResolution = v[0].ToDouble();
            if ((v = image.GetField(TiffTag.YRESOLUTION)) != null) tags.YResolution = v[0].ToDouble();
            if ((v = image.GetField(TiffTag.RESOLUTIONUNIT)) != null) tags.ResolutionUnit = (ResUnit)v[0].ToInt();
            if ((v = image.GetField(TiffTag.ORIENTATION)) != null) tags.Orientation = (Orientation)v[0].ToInt();
            if ((v = image.GetField(TiffTag.PHOTOMETRIC)) != null) tags.PhotometricInterpretation = (Photometric)v[0].ToInt();
            if ((v = image.GetField(TiffTag.PLANARCONFIG)) != null) tags.PlanarConfiguration = (PlanarConfig)v[0].ToInt();
            if ((v = image.GetField(TiffTag.SMINSAMPLEVALUE)) != null) tags.SMinSampleValue = new[] { v[0].ToDouble() };
            if ((v = image.GetField(TiffTag.SMAXSAMPLEVALUE)) != null) tags.SMaxSampleValue = new[] { v[0].ToDouble() };
            if ((v = image.GetField(TiffTag.SOFTWARE)) != null) tags.Software = v[0].ToString();
            if ((v = image.GetField(TiffTag.DATETIME)) != null) tags.DateTime = v[0].ToString();
            if ((v = image.GetField(TiffTag.IMAGEDESCRIPTION)) != null) tags.ImageDescription = v[0].ToString();
            return tags;
        }

        public static TiffTags ReadTiffTagsOfFirstPage(string filename)
        {
            using (Tiff image = OpenForReading(filename))
            {
                return ReadTiffTags(image);
            }
        }

        public static TiffCompressionInfo ReadCompressionOfFirstPage(string filename)
        {
            using (Tiff image = OpenForReading(filename))
            {
                var info = new TiffCompressionInfo { Tiles = image.IsTiled() };
                FieldValue[] v = image.GetField(TiffTag.COMPRESSION);
                switch (v == null ? Compression.NONE : (Compression)v[0].ToInt())
                {
                    case Compression.NONE: info.Compression = TiffCompression.None; break;
                    case Compression.LZW: info.Compression = TiffCompression.Lzw; break;
                    case Compression.JPEG: info.Compression = TiffCompression.Jpeg; break;
                    case Compression.ADOBE_DEFLATE: info.Compression = TiffCompression.AdobeDeflate; break;
                    case Compression.DEFLATE: info.Compression = TiffCompression.Deflate; break;
                    case Compression.CCITTFAX4: info.Compression = TiffCompression.CCITT4; break;
                }
                return info;
            }
        }

        /// <summary>
        /// Tags for a FreeImage bitmap: 8 bits gray, 24 bits RGB, 32 bits RGBA, any other type one
        /// unsigned sample of its depth.
        /// </summary>
        protected static TiffTags CreateTiffTags(FIBITMAP image)
        {
            var tags = new TiffTags
            {
                ImageWidth = (int)FreeImage.GetWidth(image),
                ImageLength = (int)FreeImage.GetHeight(image),
                XResolution = FreeImage.GetResolutionX(image),
                YResolution = FreeImage.GetResolutionY(image),
                ResolutionUnit = ResUnit.INCH,
                Orientation = BitMiracle.LibTiff.Classic.Orientation.TOPLEFT,
                PlanarConfiguration = PlanarConfig.CONTIG,
                SampleFormat = BitMiracle.LibTiff.Classic.SampleFormat.UINT
            };
            int bpp = (int)FreeImage.GetBPP(image);
            if (IsColor(image))
            {
                tags.BitsPerSample = 8;
                tags.SamplesPerPixel = (short)(bpp / 8);
                tags.PhotometricInterpretation = Photometric.RGB;
            }
            else
            {
                tags.BitsPerSample = (short)bpp;
                tags.SamplesPerPixel = 1;
                tags.PhotometricInterpretation = Photometric.MINISBLACK;
            }
            return tags;
        }

        private static bool IsColor(FIBITMAP image)
        {
            return FreeImage.GetImageType(image) == FREE_IMAGE_TYPE.FIT_BITMAP && FreeImage.GetBPP(image) >= 24;
        }

        #endregion

        #region Pixels

        /// <summary>
        /// The pixels of the current directory, top row first, rows packed without padding.
        /// </summary>
        protected static byte[] ReadInputData(Tiff image)
        {
            int width = image.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
            int length = image.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
            int rowBytes = image.ScanlineSize();
            var data = new byte[rowBytes * length];
            if (image.IsTiled())
            {
                int tileWidth = image.GetField(TiffTag.TILEWIDTH)[0].ToInt();
                int tileLength = image.GetField(TiffTag.TILELENGTH)[0].ToInt();
                int tileRowBytes = image.TileRowSize();
                int pixelBytes = tileRowBytes / tileWidth;
                var tile = new byte[image.TileSize()];
                for (int y = 0; y < length; y += tileLength)
                {
                    for (int x = 0; x < width; x += tileWidth)
                    {
                        image.ReadTile(tile, 0, x, y, 0, 0);
                        int copyBytes = Math.Min(tileWidth, width - x) * pixelBytes;
                        for (int r = 0; r < tileLength && y + r < length; r++)
                        {
                            Buffer.BlockCopy(tile, r * tileRowBytes, data, (y + r) * rowBytes + x * pixelBytes, copyBytes);
                        }
                    }
                }
            }
            else
            {
                var line = new byte[rowBytes];
                for (int y = 0; y < length; y++)
                {
                    image.ReadScanline(line, y);
                    Buffer.BlockCopy(line, 0, data, y * rowBytes, rowBytes);
                }
            }
            return data;
        }

        /// <summary>
        /// The pixels of a FreeImage bitmap, top row first, colour in RGB order.
        /// </summary>
        protected static byte[] ReadInputData(FIBITMAP image)
        {
            return ReadRows(image, IsColor(image));
        }

        private static byte[] ReadRows(FIBITMAP image, bool swapRedBlue)
        {
            int width = (int)FreeImage.GetWidth(image);
            int height = (int)FreeImage.GetHeight(image);
            int pixelBytes = (int)FreeImage.GetBPP(image) / 8;
            int rowBytes = width * pixelBytes;
            var data = new byte[rowBytes * height];
            for (int y = 0; y < height; y++)
            {
                // FreeImage keeps the bottom row first.
                System.Runtime.InteropServices.Marshal.Copy(FreeImage.GetScanLine(image, height - 1 - y), data, y * rowBytes, rowBytes);
            }
            if (swapRedBlue)
            {
                for (int i = 0; i + 2 < data.Length; i += pixelBytes)
                {
                    byte blue = data[i];
                    data[i] = data[i + 2];
                    data[i + 2] = blue;
                }
            }
            return data;
        }

        protected static void WriteOutputData(Tiff image, FIBITMAP inputImage, TiffCompression compression, bool tiles = true)
        {
            FieldValue[] photometric = image.GetField(TiffTag.PHOTOMETRIC);
            bool rgb = photometric != null && (Photometric)photometric[0].ToInt() == Photometric.RGB;
            WriteOutputData(image, ReadRows(inputImage, rgb), compression, tiles);
        }

        /// <summary>
        /// Writes the pixels of the current directory (top row first, rows packed) after its tags,
        /// in tiles of <see cref="TileEdge"/> or in strips.
        /// </summary>
        public static void WriteOutputData(Tiff image, byte[] data, TiffCompression compression, bool tiles = true)
        {
            int width = image.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
            int length = image.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
            image.SetField(TiffTag.COMPRESSION, ToLibTiff(compression));
            int rowBytes = image.ScanlineSize();
            if (tiles)
            {
                image.SetField(TiffTag.TILEWIDTH, TileEdge);
                image.SetField(TiffTag.TILELENGTH, TileEdge);
                int tileRowBytes = image.TileRowSize();
                int pixelBytes = tileRowBytes / TileEdge;
                var tile = new byte[image.TileSize()];
                for (int y = 0; y < length; y += TileEdge)
                {
                    for (int x = 0; x < width; x += TileEdge)
                    {
                        Array.Clear(tile, 0, tile.Length);
                        int copyBytes = Math.Min(TileEdge, width - x) * pixelBytes;
                        for (int r = 0; r < TileEdge && y + r < length; r++)
                        {
                            Buffer.BlockCopy(data, (y + r) * rowBytes + x * pixelBytes, tile, r * tileRowBytes, copyBytes);
                        }
                        image.WriteEncodedTile(image.ComputeTile(x, y, 0, 0), tile, tile.Length);
                    }
                }
            }
            else
            {
                image.SetField(TiffTag.ROWSPERSTRIP, image.DefaultStripSize(0));
                var line = new byte[rowBytes];
                for (int y = 0; y < length; y++)
                {
                    Buffer.BlockCopy(data, y * rowBytes, line, 0, rowBytes);
                    image.WriteScanline(line, y);
                }
            }
        }

        private static Compression ToLibTiff(TiffCompression compression)
        {
            switch (compression)
            {
                case TiffCompression.None: return Compression.NONE;
                case TiffCompression.Default: return ToLibTiff(SolletraConstants.Drawing.TiffDefaultCompression);
                case TiffCompression.Lzw: return Compression.LZW;
                case TiffCompression.Jpeg: return Compression.JPEG;
                case TiffCompression.AdobeDeflate: return Compression.ADOBE_DEFLATE;
                case TiffCompression.Deflate: return Compression.DEFLATE;
                case TiffCompression.CCITT4: return Compression.CCITTFAX4;
                default: throw new UnexpectedCaseException(compression);
            }
        }

        #endregion

        /// <summary>
        /// Opens a TIFF for tile reading. A file stored in strips is copied page by page into an
        /// in-memory TIFF tiled with Adobe Deflate (the layout <see cref="TiffTileReader"/>
        /// expects); the caller closes the returned Tiff.
        /// </summary>
        public static Tiff LoadAndTileCalTestImage(string filename)
        {
            Tiff input = OpenForReading(filename);
            if (input.IsTiled())
            {
                return input;
            }

            var stream = new TiffMemoryStream();
            stream.SupressClose();
            using (input)
            using (Tiff output = Tiff.ClientOpen("LoadAndTileCalTestImage", "w", null, stream))
            {
                short directories = input.NumberOfDirectories();
                for (short d = 0; d < directories; d++)
                {
                    input.SetDirectory(d);
                    TiffTags tags = ReadTiffTags(input);
                    tags.SampleFormat = tags.SampleFormat ?? SampleFormat.UINT;
                    tags.Orientation = tags.Orientation ?? Orientation.TOPLEFT;
                    tags.PhotometricInterpretation = tags.PhotometricInterpretation ?? Photometric.MINISBLACK;
                    tags.PlanarConfiguration = tags.PlanarConfiguration ?? PlanarConfig.CONTIG;
                    output.CreateDirectory();
                    WriteTiffTags(output, tags);
                    WriteOutputData(output, ReadInputData(input), TiffCompression.AdobeDeflate, true);
                    output.WriteDirectory();
                }
            }
            stream.UnsupressClose();
            stream.Seek(0, SeekOrigin.Begin);
            return Tiff.ClientOpen("LoadAndTileCalTestImage", "r", null, stream);
        }

        private static Tiff OpenForReading(string filename)
        {
            Tiff image = Tiff.Open(filename, "r");
            if (image == null)
            {
                throw new InvalidOperationException(string.Format("Unable to open the TIFF file {0}.", filename));
            }
            return image;
        }
    }
}
