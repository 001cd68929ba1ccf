/*
 * Builds histograms of one metric, one series per group, all binned over one shared axis range.
 * Create drops unusable values, and on a log scale turns the rest into log10 so every range and
 * bin step below works in that space. It then settles the range from the given bounds or the data
 * and counts each group into equal-width bins. Axis bounds and bin centres are turned back into
 * data units before they are stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingView
{
    /// <summary>
    /// Object counts of one metric binned over a shared axis range, one series per group (well
    /// or replicate). On a logarithmic scale the bins are of equal width in log10 and only
    /// positive values are counted.
    /// </summary>
    public class GatingHistogram
    {
        public GatingHistogram(GatingGraphScaleType scaleType, double axisMin, double axisMax)
        {
            ScaleType = scaleType;
            AxisMin = axisMin;
            AxisMax = axisMax;
        }

        public GatingGraphScaleType ScaleType { get; }
        public double AxisMin { get; }
        public double AxisMax { get; }
        public List<GatingHistogramSeries> HistogramList { get; } = new List<GatingHistogramSeries>();

        /// <summary>
        /// Bins each group's values into <paramref name="binCount"/> bins between the smallest and
        /// largest value of all groups, or over the given axis range; values outside it are left out.
        /// </summary>
        public static GatingHistogram Create(IDictionary<string, IEnumerable<double>> valuesByGroup,
            IDictionary<string, Color> groupColors, int binCount, GatingGraphScaleType scaleType,
            double? axisMin = null, double? axisMax = null)
        {
            if (binCount < 1) throw new ArgumentOutOfRangeException(nameof(binCount));
            bool log = scaleType == GatingGraphScaleType.Logarithmic;
            // NaN values are dropped, and on a log scale so are zero and negative ones, which have
            // no log10.
            var groups = valuesByGroup.ToDictionary(g => g.Key,
                g => g.Value.Where(v => !double.IsNaN(v) && (!log || v > 0)).Select(v => log ? Math.Log10(v) : v).ToList());
            var all = groups.SelectMany(g => g.Value).ToList();
            // A given bound is used only when the scale can take it (positive on a log scale);
            // otherwise the data's extreme is used, or 0 for min and 1 for max when no group has
            // values.
            double min = axisMin.HasValue && (!log || axisMin > 0) ? (log ? Math.Log10(axisMin.Value) : axisMin.Value) : all.Any() ? all.Min() : 0;
            double max = axisMax.HasValue && (!log || axisMax > 0) ? (log ? Math.Log10(axisMax.Value) : axisMax.Value) : all.Any() ? all.Max() : 1;
            // Keeps the width positive when all values are equal or the bounds are reversed; for
            // example, min 5 and max 5 become the range 5 to 6.
            if (max <= min) max = min + 1;
            double width = (max - min) / binCount;

            var histogram = new GatingHistogram(scaleType, log ? Math.Pow(10, min) : min, log ? Math.Pow(10, max) : max);
            foreach (var group in groups)
            {
                var counts = new int[binCount];
                foreach (var v in group.Value.Where(v => v >= min && v <= max))
                {
                    // A value equal to max would index binCount, so it is clamped into the last
                    // bin. With min 0, max 10 and 5 bins the width is 2, so 3 falls in bin 1 and
                    // 10 in bin 4.
                    counts[Math.Min(binCount - 1, (int)((v - min) / width))]++;
                }

                Color color;
                var series = new GatingHistogramSeries(group.Key,
                    groupColors != null && groupColors.TryGetValue(group.Key, out color) ? color : Color.Empty);
                for (int i = 0; i < binCount; i++)
                {
                    // The centre is taken in binned space, so on a log scale it is the geometric
                    // centre: a log10 range of 0 to 3 in 3 bins gives bin 0 a centre of 10^0.5,
                    // about 3.16.
                    var center = min + (i + 0.5) * width;
                    series.Bins.Add(new GatingHistogramBin(log ? Math.Pow(10, center) : center, counts[i]));
                }
                histogram.HistogramList.Add(series);
            }
            return histogram;
        }
    }

    public class GatingHistogramSeries
    {
        public GatingHistogramSeries(string groupName, Color groupColor)
        {
            GroupName = groupName;
            GroupColor = groupColor;
        }

        public string GroupName { get; }
        public Color GroupColor { get; }
        public List<GatingHistogramBin> Bins { get; } = new List<GatingHistogramBin>();
    }

    public class GatingHistogramBin
    {
        public GatingHistogramBin(double center, int count)
        {
            Center = center;
            Count = count;
        }

        public double Center { get; }
        public int Count { get; }
    }
}
