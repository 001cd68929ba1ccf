using System.Drawing;
using Solletra.Drawing.Tiffs;

namespace Solletra
{
    public static class SnTiffTagsImageExtensions
    {
        /// <summary>The tags an image carries in its Tag (set where it was loaded or made), or null.</summary>
        public static SnTiffTags GetSnTiffTags(this Image image) => image?.Tag as SnTiffTags;
    }
}
