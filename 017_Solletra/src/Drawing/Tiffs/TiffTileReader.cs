/*
 * Reads tiles and metadata from tiled TIFF files through LibTiff.NET. File-based methods open the
 * file anew on each call and dispose it before returning, so calls share no state. Each reader
 * opens via OpenAndVerifyImage, selects a directory via SetDirectory, then reads tags or tile
 * bytes. Tiles come back either decoded, as VariableBppLockingByteArrayImageData wrapped into 8,
 * 16 or 32-bit typed images, or still compressed as CompressedTiffTileData, which
 * DecompressTiffTileData later decodes by writing it into a one-tile in-memory TIFF and reading it
 * back. Tiles on the right and bottom edges report their trimmed size but keep a full-tile stride.
 */
using System;
using System.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IO;
using System.IO;
using BitMiracle.LibTiff.Classic;

namespace Solletra.Drawing.Tiffs
{
    public static class TiffTileReader
    {
        /// <summary>
        /// Private tag read from directory 0 by ReadNumberOfImages; when present, its first value
        /// replaces the directory count.
        /// </summary>
        private const TiffTag ResolutionLevelTag = (TiffTag)60000;

        /// <summary>
        /// This function will load an image tile from the input tile as a byte array using stand alone calls 
        /// with no session or thread-static headers table.  It is needed for caching functions and is not 
        /// for general retrieval of images - use the session object for that purpose.
        /// </summary>
        /// <param name="fileName">The filename on disk to read the tile from.</param>
        /// <param name="tile">The tile number to load.</param>
        /// <param name="directory">The directory the tile is stored under (e.g. 0, 1, 2 etc).</param>
        /// <returns>The data structure holding the uncompressed tile.</returns>
        public static ILockingImage8uC1Data LoadTiffTile8uC1Data(string fileName, int tile, short directory)
        {
            // 8 is the bits per sample the stored tile must carry; any other stored depth makes
            // the read throw, and the 16 and 32-bit loaders below work the same way.
            LockingByteArrayImageData data = LoadTiffTileRawData(fileName, tile, directory, 8);
            return data.Create8uC1();
        }

        public static ILockingImage16uC1Data LoadTiffTile16uC1Data(string fileName, int tile, short directory)
        {
            LockingByteArrayImageData data = LoadTiffTileRawData(fileName, tile, directory, 16);
            return data.Create16uC1();
        }

        public static ILockingImage32uC1Data LoadTiffTile32uC1Data(string fileName, int tile, short directory)
        {
            LockingByteArrayImageData data = LoadTiffTileRawData(fileName, tile, directory, 32);
            return data.Create32uC1();
        }

        public static int ReadNumberOfDirectories(string fileName)
        {
            using (Tiff image = OpenAndVerifyImage(fileName))
            {
                // Counting directories needs no directory to be selected first.
                return image.NumberOfDirectories();
            }
        }

        public static int ReadNumberOfImages(string fileName)
        {
            using (Tiff image = OpenAndVerifyImage(fileName))
            {
                SetDirectory(0, image);
                // The tag is looked up on directory 0 only; when it is absent, the number of
                // directories is returned instead.
                FieldValue[] fieldValue = image.GetField(ResolutionLevelTag);
                return fieldValue != null ? fieldValue[0].ToInt() : image.NumberOfDirectories();
            }
        }

        public static int ReadNumberOfTiles(string fileName, short directory)
        {
            using (Tiff image = OpenAndVerifyImage(fileName))
            {
                SetDirectory(directory, image);
                return image.NumberOfTiles();
            }
        }

        public static Size GetTileSizeForLevel(string fileName, short level)
        {
            using (Tiff image = OpenAndVerifyImage(fileName))
            {
                SetDirectory(level, image);
                FieldValue[] tileWidthFieldValue = image.GetField(TiffTag.TILEWIDTH);
                FieldValue[] tileLengthFieldValue = image.GetField(TiffTag.TILELENGTH);
                // A missing tag, as in a strip-based directory without tile tags, is reported as
                // 0, so the result can be 0 by 0.
                int tileWidth = tileWidthFieldValue == null ? 0 : tileWidthFieldValue[0].ToInt();
                int tileLength = tileLengthFieldValue == null ? 0 : tileLengthFieldValue[0].ToInt();
                return new Size(tileWidth, tileLength);
            }
        }

        public static Size GetImageSizeForLevel(string fileName, short level)
        {
            using (Tiff image = OpenAndVerifyImage(fileName))
            {
                SetDirectory(level, image);
                FieldValue[] imageWidthFieldValue = image.GetField(TiffTag.IMAGEWIDTH);
                FieldValue[] imageLengthFieldValue = image.GetField(TiffTag.IMAGELENGTH);
                // Missing width or length tags give 0 here as well, not an exception.
                int imageWidth = imageWidthFieldValue == null ? 0 : imageWidthFieldValue[0].ToInt();
                int imageLength = imageLengthFieldValue == null ? 0 : imageLengthFieldValue[0].ToInt();
                return new Size(imageWidth, imageLength);
            }
        }

        public static CompressedTiffTileData LoadTiffTileCompressedData(string fileName, int tile, short directory, int bitsPerSample)
        {
            using (Tiff image = OpenAndVerifyImage(fileName))
            {
                // Now ready to read the values...
                SetDirectory(directory, image);

                // The directory is selected before this call because
                // LoadTiffTileCompressedDataCommon reads fields from whichever directory is
                // current.
                return LoadTiffTileCompressedDataCommon(image, tile, directory, bitsPerSample);
            }
        }

        /// <summary>
        /// This function should be used when we expect the data in the tile is effectively zlib compressed.
        /// The get tile function will check the type etc to ensure that it is a correctly compressed tile.
        /// </summary>
        public static CompressedTiffTileData LoadTiffTileCompressedDataCommon(Tiff image, int tile, short directory, int bitsPerSample)
        {
            try
            {
                if (!image.IsTiled())
                {
                    throw new InvalidOperationException("Image supplied has not been stored as tiled data");
                }

                // Tile indices are zero-based, so the highest valid index is NumberOfTiles - 1;
                // with 12 tiles, tile 12 is rejected.
                if (tile > image.NumberOfTiles() - 1)
                {
                    throw new ArgumentException("The requested tile is out of bounds.", "tile");
                }

                // The stored depth must equal the caller's expectation; a missing tag makes
                // GetField return null, and the indexing then throws, which the catch below logs
                // and rethrows.
                short readBitsPerSample = image.GetField(TiffTag.BITSPERSAMPLE)[0].ToShort();
                if (readBitsPerSample != bitsPerSample)
                {
                    throw new InvalidOperationException(string.Format("Unsupported number of bits per sample, read {0}, expected {1}.", readBitsPerSample, bitsPerSample));
                }

                // The depth is later narrowed to a byte for CompressedTiffTileData, so it must fit
                // in 0..255.
                if (bitsPerSample > byte.MaxValue)
                {
                    throw new ArgumentException("The bitsPerSample exceeds 255.", "bitsPerSample");
                }

                // 8 is the TIFF code for Adobe Deflate, the compression DecompressTiffTileData
                // writes back when it rebuilds the tile.
                if (image.GetField(TiffTag.COMPRESSION)[0].ToShort() != 8)
                {
                    throw new InvalidOperationException("Unexpected value for Compression.");
                }

                // This check and the four that follow require orientation, photometric, planar
                // configuration, sample format and samples per pixel all to be 1. These are the
                // same values DecompressTiffTileData sets (top-left, min-is-black, contiguous,
                // unsigned integer, one sample), so the raw bytes stay valid under the tags that
                // rebuild writes. GetFieldDefaulted lets orientation and sample format fall back
                // to the TIFF default when the tag is absent.
                if (image.GetFieldDefaulted(TiffTag.ORIENTATION)[0].ToShort() != (short) 1)
                {
                    throw new InvalidOperationException("Unexpected value for Orientation.");
                }

                if (image.GetField(TiffTag.PHOTOMETRIC)[0].ToShort() != (short) 1)
                {
                    throw new InvalidOperationException("Unexpected value for Photometric.");
                }

                if (image.GetField(TiffTag.PLANARCONFIG)[0].ToShort() != (short) 1)
                {
                    throw new InvalidOperationException("Unexpected value for Planar Config.");
                }

                if (image.GetFieldDefaulted(TiffTag.SAMPLEFORMAT)[0].ToShort() != (short) 1)
                {
                    throw new InvalidOperationException("Unexpected value for Sample Format.");
                }

                if (image.GetField(TiffTag.SAMPLESPERPIXEL)[0].ToShort() != (short) 1)
                {
                    throw new InvalidOperationException("Unexpected value for Samples Per Pixel.");
                }

                // Now ready to read the values...
                int tileWidth = image.GetField(TiffTag.TILEWIDTH)[0].ToInt();
                // Tile dimensions are narrowed to ushort for CompressedTiffTileData, so anything
                // above 65535 is refused rather than truncated.
                if (tileWidth > ushort.MaxValue)
                {
                    throw new InvalidOperationException("The tileWidth exceeds 65535.");
                }

                int tileLength = image.GetField(TiffTag.TILELENGTH)[0].ToInt();
                if (tileLength > ushort.MaxValue)
                {
                    throw new InvalidOperationException("The tileLength exceeds 65535.");
                }

                // RawTileSize is the stored, still-compressed byte count of this tile, so the
                // buffer holds exactly the bytes kept in the file.
                int numberOfBytes = (int)image.RawTileSize(tile);

                byte[] rawData = new byte[numberOfBytes];

                // ReadRawTile copies the bytes without decoding them; -1 signals a read error, and
                // a smaller count signals a truncated tile.
                int bytesRead = image.ReadRawTile(tile, rawData, 0, numberOfBytes);

                if (bytesRead == -1)
                {
                    throw new InvalidOperationException("Unexpected error reading the tile from the file.");
                }

                if (bytesRead < numberOfBytes)
                {
                    throw new InvalidOperationException("Failed to read the expected number of bytes for the compressed tile.");
                }

                int imageWidth = image.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                int numberOfTiles = image.NumberOfTiles();
                // Tiles per row rounds up because a partial tile covers the right edge: a
                // 1000-pixel-wide image with 256-wide tiles gives ceil(3.906) = 4.
                int tilesPerRow = (int)Math.Ceiling((double)imageWidth / tileWidth);
                // Integer division gives the number of tile rows; 12 tiles at 4 per row gives 3.
                int tilesPerColumn = numberOfTiles / tilesPerRow;

                // Calculate the width of this tile, will only differ if we are at the edge of an image.
                int actualTileWidth = tileWidth;
                // Tiles are numbered row by row, so the last tile in each row is the one whose
                // index plus one divides evenly by tilesPerRow. In the 1000-pixel example, tile 3
                // gets 1000 - 256 * 3 = 232 pixels.
                if ((tile + 1) % tilesPerRow == 0)
                {
                    actualTileWidth = imageWidth - (tileWidth * (tilesPerRow - 1));
                }

                int imageHeight = image.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                int actualTileHeight = tileLength;
                // The last row of tiles holds the final tilesPerRow indices. With 12 tiles at 4
                // per row, an image 600 high and tiles 256 high, tiles 8 to 11 get 600 - 256 * 2 =
                // 88 rows.
                if (tile >= numberOfTiles - tilesPerRow)
                {
                    actualTileHeight = imageHeight - (tileLength * (tilesPerColumn - 1));
                }

                // Both the trimmed size and the full tile size are passed, since
                // DecompressTiffTileData needs the full size to rebuild and stride the decoded
                // tile.
                return new CompressedTiffTileData(rawData, (byte)bitsPerSample, (ushort)actualTileHeight, (ushort)actualTileWidth, (ushort)tileLength, (ushort)tileWidth);
            }
            catch (Exception exception)
            {
                // Every failure, including the checks above, is traced before being rethrown to
                // the caller.
                SnTrace.WriteLine(exception);
                throw exception;
            }
        }

        public static LockingByteArrayImageData DecompressTiffTileData(CompressedTiffTileData data, TiffMemoryStream imageStream)
        {
            // The caller's close-suppression state is saved, and only a suppression switched on
            // here is switched off again at the end.
            bool isClosedSupressed = imageStream.IsClosedSupressed();

            // We need to avoid closing the memory stream, otherwise we end up disposing of the underlying buffer.
            if (!isClosedSupressed)
            {
                imageStream.SupressClose();
            }

            // Truncating discards any earlier content, so a stream reused across calls starts each
            // rebuild empty.
            imageStream.SetLength(0L);

            // Get a new tiff object for the memory stream.
            using (Tiff targetImage = Tiff.ClientOpen("Write CompressedTiffTile to Memory", "w", null, imageStream))
            {
                if (targetImage == null) throw new InvalidOperationException("Failed to create Tiff object from stream while decompressing data.");

                // These tags describe a one-tile image whose size equals the full tile size, with
                // the same layout LoadTiffTileCompressedDataCommon verified. The raw compressed
                // bytes written as tile 0 therefore form a file that LibTiff can decode.
                targetImage.SetField(TiffTag.COMPRESSION, Compression.ADOBE_DEFLATE);
                targetImage.SetField(TiffTag.ORIENTATION, Orientation.TOPLEFT);
                targetImage.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                targetImage.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                targetImage.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.UINT);
                targetImage.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                targetImage.SetField(TiffTag.BITSPERSAMPLE, data.BitsPerSample);
                targetImage.SetField(TiffTag.IMAGELENGTH, data.TileLength);
                targetImage.SetField(TiffTag.IMAGEWIDTH, data.TileWidth);
                targetImage.SetField(TiffTag.TILELENGTH, data.TileLength);
                targetImage.SetField(TiffTag.TILEWIDTH, data.TileWidth);

                // WriteRawTile stores the bytes as they are, without recompressing them; disposing
                // the Tiff at the end of the using block writes out the directory.
                targetImage.WriteRawTile(0, data.Bytes, data.Bytes.Length);
            }

            // Rewinding lets the second Tiff read back what was just written.
            imageStream.Seek(0, SeekOrigin.Begin);
            byte[] retVal = null;

            using (Tiff targetImage = Tiff.ClientOpen("Read TiffTile from Memory", "r", null, imageStream))
            {

                if (targetImage == null) throw new InvalidOperationException("Failed to create Tiff object from stream while decompressing data.");

                targetImage.SetDirectory(0);

                // TileSize is the decoded size of one full tile, even for an edge tile; a 256 by
                // 256 tile at 16 bits gives 131072 bytes.
                int tileSize = targetImage.TileSize();
                retVal = new byte[tileSize];
                
                // ReadEncodedTile runs the Deflate decoder on tile 0 and fills retVal.
                int bytesRead = targetImage.ReadEncodedTile(0, retVal, 0, tileSize);
                if (bytesRead == -1)
                {
                    throw new InvalidOperationException("Unexpected error reading the tile from the file.");
                }
            }

            if (!isClosedSupressed)
            {
                imageStream.UnsupressClose();
            }
            // Stride uses the full tile width because the decoded buffer keeps full-width rows,
            // while the returned image reports the trimmed ImageLength and ImageWidth. At 16 bits,
            // a 256-wide tile gives 512 bytes per row.
            int stride = data.TileWidth * (data.BitsPerSample / 8);
            return new VariableBppLockingByteArrayImageData(retVal, data.ImageLength, data.ImageWidth, stride, data.BitsPerSample);
        }

        /// <summary>
        /// Convenience overload that rebuilds the tile in a fresh TiffMemoryStream, which is
        /// disposed once decoding is done.
        /// </summary>
        public static LockingByteArrayImageData DecompressTiffTileData(CompressedTiffTileData data)
        {
            using (TiffMemoryStream imageStream = new TiffMemoryStream())
            {
                return DecompressTiffTileData(data, imageStream);
            }
        }

        /// <summary>
        /// Decodes a whole directory to 4 bytes per pixel, top row first. The stride must be at
        /// least 4 * width bytes, and null is returned when ReadRGBAImage fails.
        /// </summary>
        private static byte[] GetTiffDirectoryFull(Tiff tif, short directory, int stride)
        {
            SetDirectory(directory, tif);
            
            int w = tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
            int h = tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
            // ReadRGBAImage fills one packed int per pixel, bottom row first, with red in the low
            // byte and alpha in the high byte.
            int[] buf = new int[h * w];
            if (!tif.ReadRGBAImage(w, h, buf))
                return null;

            byte[] bytesOut = new byte[stride * h]; 

            for(int i = 0; i < h; i++)
            {
                int idx = i * w;
                // Row i of the buffer is written to row h - i - 1, flipping the image so the top
                // row comes first; with h = 3, buffer row 0 lands in output row 2.
                int val = (h - i - 1) * stride;
                for (int j = 0; j < w; j++)
                {
                    int c = buf[idx++];

                    // Each pixel goes out as blue, green, red, alpha.
                    bytesOut[val++] = (byte)((c >> 16) & 0xFF);
                    bytesOut[val++] = (byte)((c >> 8) & 0xFF);
                    bytesOut[val++] = (byte)(c & 0xFF);
                    bytesOut[val++] = (byte)((c >> 24) & 0xFF);
                }
            }
            return bytesOut;
        }

        /// <summary>
        /// Opens the file, decodes the tile and disposes the Tiff before returning the decoded
        /// data.
        /// </summary>
        private static LockingByteArrayImageData LoadTiffTileRawData(string fileName, int tile, short directory, int bitsPerSample)
        {
            using (Tiff image = OpenAndVerifyImage(fileName))
            {
                return GetTiffTileRawDataCommon(image, tile, directory, bitsPerSample);
            }
        }

        public static LockingByteArrayImageData GetTiffTileRawData(byte[] bytes, int tile, short directory, int bitsPerSample = 16)
        {
            // The MemoryStream is passed as client data, which the default TiffStream reads from.
            // Because bitsPerSample defaults to 16, callers get 16-bit checking unless they pass
            // another depth.
            MemoryStream ms = new MemoryStream(bytes);
            using (Tiff image = Tiff.ClientOpen("in-memory", "r", ms, new TiffStream()))
            {
                return GetTiffTileRawDataCommon(image, tile, directory, bitsPerSample);
            }
        }

        public static LockingByteArrayImageData GetTiffTileRawDataCommon(Tiff image, int tile, short directory, int bitsPerSample)
        {
            try
            {
                // Unlike LoadTiffTileCompressedDataCommon, this method selects the directory
                // itself, so callers need not.
                SetDirectory(directory, image);

                if (!image.IsTiled())
                {
                    throw new InvalidOperationException("Image supplied has not been stored as tiled data");
                }

                if (tile > image.NumberOfTiles() - 1)
                {
                    throw new ArgumentException("The requested tile is out of bounds.", "tile");
                }

                // A missing depth tag is reported with its own message instead of failing on a
                // null array.
                FieldValue[] fieldValue = image.GetField(TiffTag.BITSPERSAMPLE);
                if (fieldValue == null)
                {
                    throw new InvalidOperationException("Unidentified number of bits per sample.");
                }

                if (fieldValue[0].ToShort() != bitsPerSample)
                {
                    throw new InvalidOperationException(
                        string.Format("Unsupported number of bits per sample, read {0}, expected {1}.",
                        fieldValue[0].ToShort(), bitsPerSample));
                }

                // Decoding always fills a full tile buffer, even for a tile on the right or bottom
                // edge.
                int tileSize = image.TileSize();
                byte[] targetImage = new byte[tileSize];

                // ReadEncodedTile decompresses the tile, and -1 means the read or decode failed.
                if (image.ReadEncodedTile(tile, targetImage, 0, tileSize) == -1)
                {
                    throw new InvalidOperationException("Unexpected error reading the tile from the file.");
                }

                int imageWidth = image.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                int tileWidth = image.GetField(TiffTag.TILEWIDTH)[0].ToInt();
                int tilesPerRow = (int)Math.Ceiling((double) imageWidth / tileWidth);
                int tilesPerColumn = image.NumberOfTiles() / tilesPerRow;

                // imageWidth becomes this tile's width: the remainder for the last tile of a row,
                // otherwise the full tile width. For an image 1000 wide with 256-wide tiles, tiles
                // 3, 7 and 11 get 232.
                if ((tile + 1) % tilesPerRow == 0)
                {
                    imageWidth -= tileWidth * (tilesPerRow - 1);
                }
                else
                {
                    imageWidth = tileWidth;
                }

                int imageHeight = image.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                int tileLength = image.GetField(TiffTag.TILELENGTH)[0].ToInt();

                // In the same way, imageHeight becomes this tile's height, and only tiles in the
                // last row are trimmed.
                if (tile >= image.NumberOfTiles() - tilesPerRow)
                {
                    imageHeight -= tileLength * (tilesPerColumn - 1);
                }
                else
                {
                    imageHeight = tileLength;
                }

                // Rows in the decoded buffer keep the full tile width, so the stride is based on
                // tileWidth, not the trimmed width.
                int stride = tileWidth * (bitsPerSample / 8);

                return new VariableBppLockingByteArrayImageData(targetImage, (uint)imageHeight, (uint)imageWidth, stride, bitsPerSample);
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                throw exception;
            }
        }


        #region Image History Reading Functions

        /// <summary>
        /// Mode "rh" opens the file for reading, and callers that read fields select a directory
        /// with SetDirectory first. A null result becomes an exception naming the file.
        /// </summary>
        private static Tiff OpenAndVerifyImage(string fileName)
        {
            Tiff image = Tiff.Open(fileName, "rh");
            if (image == null)
            {
                throw new InvalidOperationException(string.Format("Unable to open the file, {0}", fileName));
            }
            return image;
        }

        /// <summary>
        /// Turns a failed SetDirectory into an exception: an index at or past the directory count
        /// gives ArgumentException, and any other failure gives InvalidOperationException.
        /// </summary>
        private static void SetDirectory(short directory, Tiff image)
        {
            if (!image.SetDirectory(directory))
            {
                if (directory >= image.NumberOfDirectories())
                {
                    throw new ArgumentException("The directory supplied exceeds the number of directories in the file.", "directory");
                }
                throw new InvalidOperationException("Failed to set directory in tiff file.");
            }
        }

        #endregion
    }
}
