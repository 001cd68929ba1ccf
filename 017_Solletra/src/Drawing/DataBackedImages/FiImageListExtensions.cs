using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;

namespace Solletra.Drawing.DataBackedImages
{
    public static class FiImageListExtensions
    {
        /// <summary>
        /// The list as a pyramid TIFF in memory, with the tags of its first frame; null for a null list.
        /// </summary>
        public static byte[] CompileToByteArrayTiff<T>(this FiImageList<T> images) where T : FiBase
        {
            return images == null ? null : MultiDirectoryTiffHandler.CompileToByteArrayTiff(images, images.Tags);
        }
    }
}
