using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;

namespace Solletra.IncuCyte.Client.Models.GraphingView
{
    /// <summary>
    /// The objects of a gating plot, one group per well in well order, each with a colour of the
    /// palette; gives the histograms, class counts and scatter plot of the chosen metrics.
    /// </summary>
    public class GatingPopulation
    {
        public const int HistogramBinCount = 100;

        private readonly List<KeyValuePair<GatingMetricGroup, List<ISubPopObject>>> _groups;

        public GatingPopulation(IEnumerable<ImageSiteSubPopObjects> sites, IList<Color> palette)
        {
            palette = palette ?? new List<Color>();
            _groups = (sites ?? Enumerable.Empty<ImageSiteSubPopObjects>())
                .GroupBy(s => s.ImageSite.Swell)
                .OrderBy(g => g.Key)
                .Select((g, i) => new KeyValuePair<GatingMetricGroup, List<ISubPopObject>>(
                    new GatingMetricGroup(g.Key.ToString(), palette.Count > 0 ? palette[i % palette.Count] : Color.Empty, new[] { g.Key }),
                    g.SelectMany(s => s.Objects ?? Enumerable.Empty<SubPopObject>()).Cast<ISubPopObject>().ToList()))
                .ToList();
        }

        public List<GatingMetricGroup> Groups => _groups.Select(g => g.Key).ToList();

        public IEnumerable<ISubPopObject> Objects => _groups.SelectMany(g => g.Value);

        /// <summary>Intensities span decades and are shown on a log scale; area and eccentricity on a linear one.</summary>
        public static GatingGraphScaleType ScaleType(GatingMetricType metric)
        {
            return metric.IsColor() ? GatingGraphScaleType.Logarithmic : GatingGraphScaleType.Linear;
        }

        /// <summary>The object's value of a gating metric (the metric names the object's member).</summary>
        public static float Value(ISubPopObject o, GatingMetricType metric)
        {
            switch (metric)
            {
                case GatingMetricType.Area: return o.Area;
                case GatingMetricType.Eccentricity: return o.Eccentricity;
                case GatingMetricType.FLR1MeanIntensity: return o.FLR1MeanIntensity;
                case GatingMetricType.FLR2MeanIntensity: return o.FLR2MeanIntensity;
                case GatingMetricType.FLR3MeanIntensity: return o.FLR3MeanIntensity;
                default: throw new UnexpectedCaseException("Unknown Gating Metric Type");
            }
        }

        /// <summary>One series per well; over the objects' range, or the given one.</summary>
        public GatingHistogram Histogram(GatingMetricType metric, double? axisMin = null, double? axisMax = null)
        {
            return GatingHistogram.Create(
                _groups.ToDictionary(g => g.Key.Title, g => g.Value.Select(o => (double)Value(o, metric))),
                _groups.ToDictionary(g => g.Key.Title, g => g.Key.Color),
                HistogramBinCount, ScaleType(metric), axisMin, axisMax);
        }

        /// <summary>The class counts of each well; with no Y metric, of the X gate only.</summary>
        public List<SubpopulationMetrics> Subpopulations(GatingMetricType metricX, double gateX, GatingMetricType metricY, double gateY)
        {
            bool twoGates = metricY != GatingMetricType.None;
            return _groups.Select(g => new SubpopulationMetrics(g.Key.Title,
                    g.Value.Select(o => new double[] { Value(o, metricX), twoGates ? Value(o, metricY) : 0 }),
                    gateX, twoGates ? gateY : (double?)null))
                .ToList();
        }

        /// <summary>The scatter plot of all objects, on each metric's scale.</summary>
        public GatingDownsampler Downsampler(GatingMetricType metricX, GatingMetricType metricY)
        {
            return new GatingDownsampler(Objects.Select(o => new PointF(Value(o, metricX), Value(o, metricY))))
            {
                LogScaleX = ScaleType(metricX) == GatingGraphScaleType.Logarithmic,
                LogScaleY = ScaleType(metricY) == GatingGraphScaleType.Logarithmic
            }.Compute();
        }
    }
}
