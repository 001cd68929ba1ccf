/*
 * Extension helpers over image sizes: the largest pixel count in a sequence, an add that skips
 * nulls, and a check of either dimension against the large-export threshold.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images
{
public static class ImageSizeExtensions
{
    public static int GetLargestImageSizePixelCount(this IEnumerable<ImageSize> imageSizes)
    {
        // Null or empty input returns 0, so Max is never called on an empty list, where it would
        // throw.
        if (imageSizes == null || !imageSizes.Any())
        {
            return 0;
        }

        var pixelCounts = new List<int>();
        foreach (ImageSize s in imageSizes)
        {
            pixelCounts.Add(s.Size_pixels.Width * s.Size_pixels.Height);
        }

        return pixelCounts.Max();
    }

    public static void AddNonNull(this List<ImageSize> l, ImageSize s)
    {
        if (s == null || l == null)
        {
            return;
        }

        l.Add(s);
    }

    public static bool RequiresLargeImageWarningForExport(this ImageSize size)
    {
        // Either side strictly above its limit triggers the warning. A size exactly at the limit
        // does not.
        return size.Size_pixels.Width > IncuCyteConstants.Thresholds.LargeExportImageThreshold.Width || 
            size.Size_pixels.Height > IncuCyteConstants.Thresholds.LargeExportImageThreshold.Height;
    }
}
}
