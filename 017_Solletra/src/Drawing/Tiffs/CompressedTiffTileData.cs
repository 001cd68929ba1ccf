using Newtonsoft.Json;

namespace Solletra.Drawing.Tiffs
{
    /// <summary>
    /// One tile exactly as stored in a TIFF (Adobe Deflate), with what is needed to inflate it
    /// again (<see cref="TiffTileReader.DecompressTiffTileData(CompressedTiffTileData)"/>). Sent as
    /// JSON by the device's web API.
    /// </summary>
    [JsonObject]
    public class CompressedTiffTileData
    {
        [JsonConstructor]
        public CompressedTiffTileData(byte[] bytes, byte bitsPerSample, ushort imageLength, ushort imageWidth, ushort tileLength, ushort tileWidth)
        {
            Bytes = bytes;
            BitsPerSample = bitsPerSample;
            ImageLength = imageLength;
            ImageWidth = imageWidth;
            TileLength = tileLength;
            TileWidth = tileWidth;
        }

        [JsonProperty]
        public byte[] Bytes { get; private set; }

        [JsonProperty]
        public byte BitsPerSample { get; private set; }

        /// <summary>Rows of the tile that lie inside the image.</summary>
        [JsonProperty]
        public ushort ImageLength { get; private set; }

        /// <summary>Columns of the tile that lie inside the image.</summary>
        [JsonProperty]
        public ushort ImageWidth { get; private set; }

        [JsonProperty]
        public ushort TileLength { get; private set; }

        [JsonProperty]
        public ushort TileWidth { get; private set; }
    }
}
