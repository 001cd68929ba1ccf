/*
 * Holds an image file's name, extension and raw bytes for JSON transfer, keeping a decoded Image
 * in step with the bytes.
 */
using System.Drawing;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Example
{
    [JsonObject(MemberSerialization.OptIn)]
    public class SampleImageInfo
    {
        private byte[] _imageData;

        [JsonProperty]
        public string FileName { get; set; }
        [JsonProperty]
        public string FileExtension { get; set; }
        [JsonProperty]
        public byte[] ImageData
        {
            get { return _imageData; }
            // Every assignment, including one made during deserialization, rebuilds Image through
            // ImageConverter, and null clears it. Image itself is not serialized under opt-in.
            set
            {
                _imageData = value;
                if (_imageData == null)
                    Image = null;
                else
                {
                    var imageConverter = new ImageConverter();
                    Image = (Image)imageConverter.ConvertFrom(_imageData);
                }
            }
        }
        public Image Image { get; private set; }
    }
}
