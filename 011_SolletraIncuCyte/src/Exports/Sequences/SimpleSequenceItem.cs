/*
 * Wraps a single System.Drawing image as a sequence item; the video writer uses it to resubmit its
 * last frame. HasImage is true and every other Has flag is false, and each matching accessor
 * throws InvalidOperationException, so callers must check the flag first.
 */
using System.Drawing;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Exports.Sequences
{
    public class SimpleSequenceItem : ISequenceItem
    {

        #region Core Image type members

        public bool HasBytes => false;
        /// <summary>
        /// Throws because HasBytes is false; the same holds for every accessor below whose flag is
        /// false.
        /// </summary>
        public byte[] Bytes => throw new System.InvalidOperationException();

        public bool HasImage => (Image != null);
        public Image Image { get; private set; }

        public bool HasLdrImage => false;
        public Fi8Gray LdrImage => throw new System.InvalidOperationException();

        public bool HasHdrImage => false;
        public Fi16Gray HdrImage => throw new System.InvalidOperationException();

        public bool HasMultipleImages => false;
        public System.Collections.Generic.IEnumerable<ISequenceItem> MultipleImages => throw new System.InvalidOperationException();

        /// <summary>
        /// Throws with no paired flag, so any writer that reads DotlessExtension cannot accept this
        /// item.
        /// </summary>
        public string DotlessExtension => throw new System.InvalidOperationException();

        public bool HasWavelengthNm => false;
        public int WavelengthNm => throw new System.InvalidOperationException();

        public bool HasDateTime => false;
        public System.DateTime DateTime => throw new System.InvalidOperationException();

        public bool HasCalibration => false;
        public ImageCalibration Calibration => throw new System.InvalidOperationException();

        public bool HasImageTypeDescription => false;
        public string ImageTypeDescription => throw new System.InvalidOperationException();

        public bool HasImageSourceDescription => false;
        public string ImageSourceDescription => throw new System.InvalidOperationException();

        #endregion Core Image type members


        public SimpleSequenceItem(Image image)
        {
            SnAssert.NotNull(image);

            Image = image;
        }

        /// <summary>
        /// Draws the overlay stretched over the whole image, changing Image in place.
        /// </summary>
        public void AddOverlay(Image overlay)
        {
            using (var graphics = Graphics.FromImage(Image))
            {
                graphics.DrawImage(overlay, new Rectangle(Point.Empty, Image.Size));
            }
        }
    }      
}
