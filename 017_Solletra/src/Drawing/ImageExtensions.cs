using System.Drawing;
using System.Drawing.Imaging;

namespace Solletra.Drawing
{
    /// <summary>
    /// Extension methods on interesting comparable image types.
    /// </summary>
    public static class ImageExtensions
    {
        /// <summary>
        /// Convert an extension to an <see cref="ImageFormat"/>.
        /// Will assume a ".", so both "jpg" and ".jpg" are valid.
        /// Will throw <see cref="System.InvalidOperationException"/> if
        /// the extension isn't known.
        /// <returns>Image format that represents the extension</returns>
        /// </summary>
        public static ImageFormat ImageFormatFromExtension(this string extension)
        {
            // ToLower uses the current culture, and a null extension throws NullReferenceException
            // here.
            string myext = extension.ToLower();
            if (!myext.StartsWith("."))
            {
                // With the dot added, "jpg" and ".jpg" reach the same case.
                myext = string.Format(".{0}", myext);
            }
            switch (myext)
            {
                case ".bmp": return ImageFormat.Bmp;
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".gif": return ImageFormat.Gif;
                case ".png": return ImageFormat.Png;
                case ".tif": 
                case ".tiff": return ImageFormat.Tiff;
            }
            throw new System.InvalidOperationException(string.Format("Unknown image format extension: {0}", myext));
        }

        /// <summary>
        /// Build a size from an <see cref="IImageData"/>.
        /// </summary>
        public static Size GetSize(this IImageData imageData)
        {
            // Convert.ToInt32 throws OverflowException for sizes above int.MaxValue.
            return new Size(System.Convert.ToInt32(imageData.NCols), System.Convert.ToInt32(imageData.NRows));
        }
    }
}
