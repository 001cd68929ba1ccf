/*
 * Turns a System.Drawing image into a byte array encoded as BMP, PNG or JPEG, as chosen by an
 * IcBlendedImageEncoding value. The image is saved into an in-memory stream, and its bytes are
 * copied out before the stream is disposed.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Solletra.IncuCyte.Client.DeepView.BlendedImages.Interfaces; 


namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public static class ImageConverter
    {
        #region ----- PUBLIC METHODS --

        /// <summary>
        /// Converts an image to bytes.
        /// </summary>
        /// <param name="bitmap">
        /// The bitmap.
        /// </param>
        /// <param name="byteEncoding">
        /// Encoding format to use i.e: BMP, PNG or JPEG.
        /// </param>
        /// <returns></returns>
        public static byte[] ConvertImage(
            Image bitmap,
            IcBlendedImageEncoding byteEncoding)
        {
            byte[] imageBytes;
            using (var stream = new MemoryStream())
            {
                stream.SetLength(0);
                switch (byteEncoding)
                {
                    case IcBlendedImageEncoding.BMP:
                        bitmap.Save(stream, ImageFormat.Bmp);
                        break;
                    case IcBlendedImageEncoding.PNG:
                        bitmap.Save(stream, ImageFormat.Png);
                        break;
                    case IcBlendedImageEncoding.JPEG:
                        bitmap.Save(stream, ImageFormat.Jpeg);
                        break;
                    default:
                        // Any other encoding value, such as an integer cast to the enum that
                        // matches none of the three cases above, ends here, so no bytes are
                        // returned for it.
                        throw new UnexpectedCaseException();
                }
                // ToArray copies every written byte whatever the stream position, and the copy
                // stays usable after the using block disposes the stream.
                imageBytes = stream.ToArray();
            }
            return imageBytes;
        }
        #endregion ----- PUBLIC METHODS --
    }
}
