using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using SolletraLib.Imaging;

namespace MivoVio.Spheroid
{
    /// <summary>
    /// Spheroid objects and metrics from a segmented channel: areas in µm², intensities summed
    /// from the fluorescence planes (1 to 3) and the brightfield plane (0), integrated ones in
    /// value x µm²; objects outside the definition's filters fail.
    /// </summary>
    internal static class SpheroidResults
    {
        /// <summary>A brightfield definition's object filter on channel, its intensities those of planes 1 to 3.</summary>
        internal static void SetBfFilter(ObjectSegmenter engine, int channel, SphBrightFieldObjectFilters f)
        {
            if (f == null) return;
            ObjectFilter filter = EngineResults.Filter(engine, f.Area, f.Eccentricity);
            EngineResults.Intensity(filter, 1, f.C1MeanIntensity, f.C1IntegratedIntensity);
            EngineResults.Intensity(filter, 2, f.C2MeanIntensity, f.C2IntegratedIntensity);
            engine.Filters[channel] = EngineResults.Intensity(filter, 3, f.C3MeanIntensity, f.C3IntegratedIntensity);
        }

        internal static List<SphBfObject> BfObjects(ChannelResult ch, bool includeFailedObjects = false)
        {
            return EngineResults.WithBackground(ch, includeFailedObjects).Select(o => new SphBfObject((int)o.r.Label, o.passed, (float)o.r.Area_umSq,
                (float)o.r.Integrated_umSq(1), (float)o.r.Integrated_umSq(2), (float)o.r.Integrated_umSq(3), (float)o.r.Eccentricity, (float)(o.r.Sums[0] / o.r.Area))).ToList();
        }

        internal static SphBfMetrics BfMetrics(ChannelResult ch)
        {
            Region largest = ch.Regions.OrderByDescending(r => r.Area).FirstOrDefault();
            double px = System.Math.Max(1, ch.ObjectPixels), lpx = largest != null ? largest.Area : 1;
            double[] total = Enumerable.Range(0, 4).Select(i => ch.Regions.Sum(r => r.Sums[i])).ToArray();
            double[] top = Enumerable.Range(0, 4).Select(i => largest != null ? largest.Sums[i] : 0).ToArray();
            // Integrated intensities in value x µm², as the areas: the pixel sums times the pixel's area.
            double[] totalIi = total.Select(t => ch.Area_umSq(t)).ToArray(), topIi = top.Select(t => ch.Area_umSq(t)).ToArray();
            return new SphBfMetrics(
                (float)(total[1] / px), (float)totalIi[1], (float)(total[2] / px), (float)totalIi[2], (float)(total[3] / px), (float)totalIi[3],
                (float)(top[1] / lpx), (float)topIi[1], (float)(top[2] / lpx), (float)topIi[2], (float)(top[3] / lpx), (float)topIi[3],
                ch.Regions.Count, largest != null ? (float)largest.Area_umSq : 0f,
                ch.Regions.Count == 0 ? 0f : (float)ch.Regions.Average(r => r.Eccentricity),
                ch.ProcessedArea_umSq, ch.ObjectArea_umSq, (float)(total[0] / px));
        }

        internal static SphColorMetrics ColorMetrics(ChannelResult ch, int channel)
        {
            return new SphColorMetrics(EngineResults.Mean(ch, channel), (float)EngineResults.Total(ch, channel), ch.Regions.Count,
                ch.Regions.Count == 0 ? 0f : (float)ch.Regions.Max(r => r.Area_umSq),
                ch.Regions.Count == 0 ? 0f : (float)ch.Regions.Average(r => r.Eccentricity), ch.ProcessedArea_umSq, ch.ObjectArea_umSq);
        }
    }
}
