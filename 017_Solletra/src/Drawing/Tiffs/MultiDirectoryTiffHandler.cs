using System.Collections.Generic;
using BitMiracle.LibTiff.Classic;
using Solletra.Drawing.FreeImages;

namespace Solletra.Drawing.Tiffs
{
    /// <summary>
    /// Writes a list of images (e.g. the levels of a label pyramid) as one TIFF, one directory per
    /// image, with the Solletra tags on a trailing page.
    /// </summary>
    public class MultiDirectoryTiffHandler : SnTiffHandler
    {
        public static byte[] CompileToByteArrayTiff(IEnumerable<FiBase> images, SnTiffTags snTiffTags = null)
        {
            using (var stream = new TiffMemoryStream())
            {
                using (Tiff output = Tiff.ClientOpen("CompileToByteArrayTiff", "w", null, stream))
                {
                    WriteSnPyramidTiffFile(images, snTiffTags, output, SolletraConstants.Drawing.TiffDefaultCompression, SolletraConstants.Drawing.TiffDefaultTiles);
                }
                return stream.ToArray();
            }
        }
    }
}
