/*
 * Immutable record of one image site, its full file path and its histogram. All three are asserted
 * non-null. The histogram list is kept by reference, so later changes by the caller show here.
 */
using System.Collections.Generic;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Vessels;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection
{
    public class IhcSwellSite
    {

        public IhcSwellSite(ImageSite aValue, FileInfo aFullFileName, List<uint> aHistogram)
        {
            SnAssert.NotNull(new object[] { aValue, aFullFileName, aHistogram });
            ImageSite = aValue;
            FullFileName = aFullFileName;
            Histogram = aHistogram;
        }


        public ImageSite ImageSite { get; private set; }
        public FileInfo FullFileName { get; private set; }
        public List<uint> Histogram { get; private set; }

        public override string ToString()
        {
            // Shows the site, then the file in single quotes.
            return "{0} \'{1}\'".FormatSafe(ImageSite, FullFileName);
        }

    }

}
