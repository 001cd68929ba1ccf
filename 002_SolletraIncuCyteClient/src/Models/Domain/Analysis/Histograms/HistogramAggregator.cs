/*
 * Builds aggregated histograms for one scan from per-image histogram files. Each file name is
 * split into well, site and image type, and its bins are collected under that image type. For each
 * image type, the sites of every well are summed into one well histogram, and the wells are
 * written back to back in row-then-column order. All the wells together are also summed into one
 * vessel histogram.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Histograms
{
    /// <summary>
    /// Sums one scan's image histograms ("A1-2_Type.eihf": little-endian 32-bit bin counts) per
    /// image type into one histogram per well (swell order, bins back to back) and one for the
    /// whole vessel.
    /// </summary>
    public class HistogramAggregator : IHistogramAggregator
    {
        /// <summary>
        /// Checked before each file; setting it makes the call return an empty list instead of
        /// partial results.
        /// </summary>
        public bool IsCanceled { get; set; }

        public List<AggregatedHistogramPair> AggregateLocal(int jobID, ScanDateTime sdt, int taskID, IEnumerable<FileInfo> imageHistograms)
        {
            var collector = new ImageHistogramCollector();
            foreach (var file in imageHistograms)
            {
                if (IsCanceled)
                    return new List<AggregatedHistogramPair>();
                var name = Path.GetFileNameWithoutExtension(file.Name);
                // Worked example: for B3-2_Phase, typeAt is 4 and the '-' search runs back from
                // index 4 and finds 2. The well text is B3, the site is 2 - 1 = 1, and the image
                // type is Phase.
                var typeAt = name.IndexOf('_');
                // Without an underscore the search starts at the last character instead; the file
                // is skipped just below either way.
                var siteAt = name.LastIndexOf('-', typeAt < 0 ? name.Length - 1 : typeAt);
                if (typeAt < 0 || siteAt < 0)
                    continue;
                try
                {
                    var site = new ImageSite(Swell.Parse(name.Substring(0, siteAt)), new SwellSite(int.Parse(name.Substring(siteAt + 1, typeAt - siteAt - 1)) - 1));
                    collector.Collect(name.Substring(typeAt + 1), site, file, ReadBins(file));
                }
                catch (Exception ex)
                {
                    // A file whose well or site does not parse, or whose bytes cannot be read, is
                    // logged and left out while the other files still count.
                    AlysJobProcessorLogger.HistogramAggregation.LoadHistogramEx(file, ex);
                }
            }

            var result = new List<AggregatedHistogramPair>();
            foreach (var imageType in collector.ImageTypes)
            {
                var swells = imageType.Swells.OrderBy(s => s.Swell.RowZeroBased).ThenBy(s => s.Swell.ColumnZeroBased)
                    .Select(s => Sum(s.SwellSites.Select(x => x.Histogram))).ToList();
                result.Add(new AggregatedHistogramPair(imageType.FileNameImageTypeComponent,
                    ToBytes(swells.SelectMany(h => h)), ToBytes(Sum(swells))));
            }
            return result;
        }

        private static List<uint> ReadBins(FileInfo file)
        {
            var bytes = File.ReadAllBytes(file.FullName);
            var bins = new List<uint>(bytes.Length / 4);
            // Trailing bytes that do not fill a four-byte group are ignored, so a 10-byte file
            // gives 2 bins.
            for (int n = 0; n + 4 <= bytes.Length; n += 4)
                bins.Add(BitConverter.ToUInt32(bytes, n));
            return bins;
        }

        private static List<uint> Sum(IEnumerable<List<uint>> histograms)
        {
            var sum = new List<uint>();
            foreach (var h in histograms)
                for (int n = 0; n < h.Count; n++)
                {
                    // Histograms of different lengths are allowed because the sum grows to the
                    // longest one: [1, 2] and [3, 4, 5] give [4, 6, 5]. The additions use the
                    // default unchecked uint arithmetic.
                    if (n == sum.Count)
                        sum.Add(0);
                    sum[n] += h[n];
                }
            return sum;
        }

        private static byte[] ToBytes(IEnumerable<uint> bins)
        {
            // Each bin becomes four bytes from BitConverter, in the order the bins are enumerated.
            return bins.SelectMany(BitConverter.GetBytes).ToArray();
        }

        public void Dispose()
        {
        }
    }
}
