/*
 * Converts segmentation results into sub-population records. SetFilter writes the definition's
 * size, shape and per-plane intensity limits into the engine's first filter slot. Objects and
 * Metrics turn labeled regions into per-object values and their totals and means. Mask and
 * MaskPyramid paint the label image as 0 and 255. Every record gets a new empty gate and a fixed
 * zero in the value after eccentricity.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.SubPopAnalysis
{
    /// <summary>
    /// Sub-population objects and metrics: cells from the phase channel, measured in the three
    /// fluorescence planes (1 to 3); areas in µm², integrated intensities in value x µm², means per pixel.
    /// Objects outside the definition's filter fail; none is gated.
    /// </summary>
    internal static class SubPopResults
    {
        /// <summary>The definition's object filter on the cells (channel 0), its intensities those of planes 1 to 3.</summary>
        internal static void SetFilter(ObjectSegmenter engine, SubPopObjectFilters f)
        {
            // Null filters leave the engine's filter slots untouched.
            if (f == null) return;
            ObjectFilter filter = Filter(engine, f.Area, f.Eccentricity);
            // Planes 1 and 2 are added to the same filter object, and slot 0 receives what the
            // plane-3 call returns.
            Intensity(filter, 1, f.FLR1MeanIntensity, f.FLR1IntegratedIntensity);
            Intensity(filter, 2, f.FLR2MeanIntensity, f.FLR2IntegratedIntensity);
            engine.Filters[0] = Intensity(filter, 3, f.FLR3MeanIntensity, f.FLR3IntegratedIntensity);
        }

        internal static List<SubPopObject> Objects(ChannelResult ch, bool includeFailedObjects = false)
        {
            // The flag goes to WithBackground, whose pairs carry each region's pass result into
            // the object it becomes.
            return WithBackground(ch, includeFailedObjects).Select(o => Object(o.r, o.passed)).ToList();
        }

        private static SubPopObject Object(Region r, bool passed)
        {
            // For example, a plane-1 sum of 5000 over an Area of 100 gives a mean of 50.
            return new SubPopObject((int)r.Label, passed, new SubPopGate(), (float)r.Area_umSq, (float)r.Eccentricity, 0f,
                (float)(r.Sums[1] / r.Area), (float)r.Integrated_umSq(1), (float)(r.Sums[2] / r.Area), (float)r.Integrated_umSq(2),
                (float)(r.Sums[3] / r.Area), (float)r.Integrated_umSq(3));
        }

        internal static SubPopMetrics Metrics(List<Region> regions, float processedArea)
        {
            // Every region is counted as passed here, so no region is dropped from the metrics.
            return Metrics(regions.Select(r => Object(r, true)).ToList(), processedArea);
        }

        internal static SubPopMetrics Metrics(List<SubPopObject> objects, float processedArea)
        {
            int n = objects.Count;
            float total = objects.Sum(o => o.Area);
            // An empty list gives 0 for every mean because Enumerable.Average throws on an empty
            // sequence, while the sums simply come out as 0.
            System.Func<System.Func<SubPopObject, float>, float> mean = f => n == 0 ? 0f : objects.Average(f);
            return new SubPopMetrics(n, total, processedArea, mean(o => o.Area), mean(o => o.Eccentricity), 0f,
                mean(o => o.FLR1MeanIntensity), mean(o => o.FLR1IntegratedIntensity), objects.Sum(o => o.FLR1IntegratedIntensity),
                mean(o => o.FLR2MeanIntensity), mean(o => o.FLR2IntegratedIntensity), objects.Sum(o => o.FLR2IntegratedIntensity),
                mean(o => o.FLR3MeanIntensity), mean(o => o.FLR3IntegratedIntensity), objects.Sum(o => o.FLR3IntegratedIntensity), new SubPopGate());
        }

        /// <summary>An 8-bit mask: 255 on the channel's objects.</summary>
        internal static void Mask(ChannelResult ch, IImageData image)
        {
            // Labels are row-major, so pixel (r, c) is at r * Cols + c, and any nonzero label
            // writes 255.
            Fill(image, ch.Rows, ch.Cols, (r, c) => ch.Labels[r * ch.Cols + c] != 0 ? 255u : 0u);
        }

        internal static void MaskPyramid(ChannelResult ch, ILockingImage8uC1List imgPyramid)
        {
            // Each level halves both sides, rounding up: 1000 x 750, then 500 x 375, then 250 x
            // 188. The first level is always added, and the loop stops after the first level whose
            // larger side is at most PyramidTopPixels.
            for (uint rows = (uint)ch.Rows, cols = (uint)ch.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage8uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                Mask(ch, level);
                level.Unlock();
                if (System.Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }
    }
}
