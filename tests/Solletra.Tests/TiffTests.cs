/*
 * Round-trips images through the TIFF, PNG and JPEG writers and checks what the readers return:
 * pixels, baseline tags, the Solletra tags, tile layout, directory count and the Meta Imaging
 * Series description. Files are written through the image classes or directly with LibTiff, then
 * read with TiffHandler, TiffTileReader, SnTiffTags, LibTiff or the image classes again. Each test
 * gets a fresh GUID-named folder, made in the constructor and removed recursively in Dispose. The
 * culture test restores the thread culture in a finally block so later code on the thread is
 * unaffected.
 */
using System;
using System.IO;
using BitMiracle.LibTiff.Classic;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Xunit;

namespace Solletra.Tests
{
    public class TiffTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "tiff-" + Guid.NewGuid().ToString("N"));

        public TiffTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        // A 16-bit image saved as a Solletra TIFF comes back with its pixels, its baseline tags
        // and its Solletra tags (guid and metadata), from a file and from memory.
        [Fact]
        public void Fi16GrayTiffKeepsPixelsAndTags()
        {
            string file = Path.Combine(_folder, "image.tif");
            // The metadata is an XML string whose ConversionScale element is later read back as
            // the float 2.5.
            var tags = new SnTiffTags { SolletraImageGuid = "dev\\scan\\A1-1", SolletraMetadata = "<ImageInfo><ConversionScale>2.5</ConversionScale></ImageInfo>" };
            byte[] memory;
            using (var image = new Fi16Gray(300, 20, tags))
            {
                // After this the asserts expect every pixel, corners included, to read 1000.
                image.ReplaceColors(0, 1000);
                image.Save(Solletra.Drawing.SaveFormat16BitGray.Gray16Tiff, true, file);
                // The same image is also saved to memory, so the file and the byte array can be
                // checked against each other.
                memory = image.SaveToMemory(Solletra.Drawing.SaveFormat16BitGray.Gray16Tiff, true);
            }

            TiffHandler.TiffTags read = TiffHandler.ReadTiffTagsOfFirstPage(file);
            Assert.Equal(300, read.ImageWidth);
            Assert.Equal(20, read.ImageLength);
            // BitsPerSample is held as a short in the tag record, hence the cast.
            Assert.Equal((short)16, read.BitsPerSample);
            Assert.Equal(Photometric.MINISBLACK, read.PhotometricInterpretation);
            Assert.Equal(TiffHandler.TiffCompression.AdobeDeflate, TiffHandler.ReadCompressionOfFirstPage(file).Compression);

            SnTiffTags snTags = SnTiffTags.ReadTags(file);
            Assert.Equal("dev\\scan\\A1-1", snTags.SolletraImageGuid);
            Assert.Equal(2.5f, snTags.SolletraMetadataReader.ConversionScale);

            using (Fi16Gray fromFile = Fi16Gray.FromFilename(file))
            using (Fi16Gray fromMemory = Fi16Gray.FromInMemoryFile(memory))
            {
                Assert.Equal(300, fromFile.Width);
                // (299, 19) is the last pixel of the 300 × 20 image, so the far corner is checked.
                Assert.Equal((ushort)1000, fromFile.GetPixel(299, 19));
                Assert.Equal((ushort)1000, fromMemory.GetPixel(0, 0));
                Assert.Equal("dev\\scan\\A1-1", fromMemory.Tags.SolletraImageGuid);
            }
        }

        // Tiles are read back one by one, raw (still deflated) and inflated again.
        [Fact]
        public void TilesAreReadBackRawAndDecompressed()
        {
            string file = Path.Combine(_folder, "tiled.tif");
            using (var image = new Fi8Gray(300, 10))
            {
                image.Save(Solletra.Drawing.SaveFormat8BitGray.Gray8Tiff, true, file);
            }

            // Tiles are 256 pixels wide, so 300 columns need two tiles: 256 + 44.
            Assert.Equal(2, TiffTileReader.ReadNumberOfTiles(file, 0));
            // Asks for the tile at 1, 0, the one past the first 256 columns; it must report the 44
            // remaining columns and the image's 10 rows.
            CompressedTiffTileData raw = TiffTileReader.LoadTiffTileCompressedData(file, 1, 0, 8);
            Assert.Equal(300 - 256, raw.ImageWidth);
            Assert.Equal(10, raw.ImageLength);
            var inflated = TiffTileReader.DecompressTiffTileData(raw);
            // The inflated buffer holds a whole 256 × 256 tile at one byte per pixel, not just the
            // 44 × 10 image area.
            Assert.Equal(256 * 256, inflated.Bytes.Length);
            Assert.Equal(TiffTileReader.LoadTiffTile8uC1Data(file, 1, 0).NCols, inflated.NCols);
        }

        // Images compiled into one multi-directory TIFF keep one directory each.
        [Fact]
        public void ImageListCompilesToOneDirectoryPerImage()
        {
            string file = Path.Combine(_folder, "list.tif");
            // The two sizes differ so that the second directory can be recognised by its size.
            var images = new[] { new Fi32Labeled(64, 64), new Fi32Labeled(32, 32) };
            File.WriteAllBytes(file, MultiDirectoryTiffHandler.CompileToByteArrayTiff(images));
            Assert.Equal(2, TiffTileReader.ReadNumberOfDirectories(file));
            // Level 1 is the second directory, the 32 × 32 image.
            Assert.Equal(new System.Drawing.Size(32, 32), TiffTileReader.GetImageSizeForLevel(file, 1));
            foreach (var image in images)
            {
                image.Dispose();
            }
        }
    
        // A deflate-tiled 8-bit file without the optional Orientation and SampleFormat tags
        // (their defaults are what the reader expects) gives its tiles.
        [Fact]
        public void TilesLoadFromAFileThatLeavesOptionalTagsAtTheirDefaults()
        {
            // LibTiff writes the file directly so that only the tags set below are present.
            string file = Path.Combine(_folder, "plain.tif");
            using (Tiff tiff = Tiff.Open(file, "w"))
            {
                tiff.SetField(TiffTag.IMAGEWIDTH, 16);
                tiff.SetField(TiffTag.IMAGELENGTH, 16);
                tiff.SetField(TiffTag.BITSPERSAMPLE, 8);
                tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tiff.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                tiff.SetField(TiffTag.TILEWIDTH, 16);
                tiff.SetField(TiffTag.TILELENGTH, 16);
                // Writes one 16 × 16 tile of zeros; disposing the Tiff closes the file.
                tiff.WriteEncodedTile(0, new byte[16 * 16], 16 * 16);
            }

            CompressedTiffTileData raw = TiffTileReader.LoadTiffTileCompressedData(file, 0, 0, 8);
            Assert.Equal(16, raw.ImageWidth);
        }

        // The float props of a Meta Imaging Series page keep a decimal point on a machine whose
        // culture writes decimal commas.
        [Fact]
        public void MetaSeriesFloatPropsUseADecimalPointInEveryCulture()
        {
            string name = Path.Combine(_folder, "series");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German formatting writes 1.5 as "1,5", so the assert fails if the writer formats
            // floats with the current culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var writer = new MetaImagingSeriesTiffFileWriter(name, false))
                using (var image = new Fi16Gray(40, 30))
                {
                    // The 1.5f argument is the value expected as z-position in the page
                    // description.
                    writer.AddPlane(image, MetaImagingSeriesTiffHandler.PlaneType.plane, "series", null, null, null, null, null, null, null, 1.5f,
                        null, null, null, null, null, null, false, 0, 99);
                    writer.Close();
                }
            }
            finally
            {
                // Restored even when writing throws, so other code on this thread keeps its
                // culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            using (Tiff tiff = Tiff.Open(MetaImagingSeriesTiffFileWriter.GetFilename(name, 0), "r"))
            {
                // The description must hold the z-position prop with a decimal point.
                Assert.Contains("\"z-position\" type=\"float\" value=\"1.5\"", tiff.GetField(TiffTag.IMAGEDESCRIPTION)[0].ToString());
            }
        }

        // 16-bit gray pixels handed over as raw memory make a 16-bit gray image, which a 16-bit
        // PNG keeps.
        [Fact]
        public void Fi16GrayFromRawPixelsSavesAsA16BitGrayPng()
        {
            string file = Path.Combine(_folder, "raw.png");
            ushort[] pixels = { 1000, 2000, 3000, 40000, 50000, 60000 };
            // Pinning keeps the array at a fixed address while the image is built from that
            // address.
            var handle = System.Runtime.InteropServices.GCHandle.Alloc(pixels, System.Runtime.InteropServices.GCHandleType.Pinned);
            try
            {
                // Reading 40000, the fourth value, at pixel (0, 0) means the memory holds rows of
                // three values, with the later row appearing as the top row.
                using (var image = new Fi16Gray(handle.AddrOfPinnedObject(), 2, 3, 6))
                {
                    Assert.True(image.IsGreyscale());
                    image.Save(Solletra.Drawing.SaveFormat16BitGray.Gray16Png, false, file);
                }
            }
            finally
            {
                // Freed only after the image has been disposed, because the image was built from
                // the array's address.
                handle.Free();
            }

            using (Fi16Gray read = Fi16Gray.FromFilename(file))
            {
                // 40000 is beyond 8-bit range, so reading it back proves the PNG kept 16 bits.
                Assert.Equal((ushort)40000, read.GetPixel(0, 0));
            }
        }

        // An exported image comes out as the bytes of a TIFF (with the compression asked for), a
        // PNG or a JPEG file of the same size.
        [Fact]
        public void ImageExportsToFileBytes()
        {
            using (var bitmap = new System.Drawing.Bitmap(40, 24))
            {
                string file = Path.Combine(_folder, "export.tif");
                // Lzw is requested here and must come back as the compression read from the file.
                File.WriteAllBytes(file, bitmap.ToTiff(TiffHandler.TiffCompression.Lzw, false));
                Assert.Equal(40, TiffHandler.ReadTiffTagsOfFirstPage(file).ImageWidth);
                Assert.Equal(TiffHandler.TiffCompression.Lzw, TiffHandler.ReadCompressionOfFirstPage(file).Compression);
                // The PNG and the JPEG bytes must each decode through System.Drawing to the
                // bitmap's height of 24.
                foreach (byte[] bytes in new[] { bitmap.ToPng(), bitmap.ToJpeg(90) })
                    using (var read = System.Drawing.Image.FromStream(new MemoryStream(bytes)))
                        Assert.Equal(24, read.Height);
            }
        }
    }
}
