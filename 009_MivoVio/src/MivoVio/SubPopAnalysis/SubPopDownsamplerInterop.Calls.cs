/*
 * Gates sub-population objects and bins scatter data for plotting. process marks each object
 * against the population medians, keeps the object list, the processed area and a compact copy of
 * the label image, and returns the same list with the gates set. getGateLabels,
 * getGateLabelsPyramid and getClassMetrics read only that stored state, so process must run first;
 * before it they see an empty list and a 0 by 0 image. downsample stands alone and uses no stored
 * state. The native engine members follow the same handle pattern as the other engine wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.SubPopAnalysis
{
    /// <summary>
    /// The gating calls: objects are gated against their population, and gating plots are binned
    /// into density levels.
    /// </summary>
    public partial class SubPopGateEngineInterop
    {
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void FreeEngine()
        {
            NativeEngine.Delete(_engine);
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        public int GetNumProcs() { return Environment.ProcessorCount; }

        public void SetNumThreads(int nIPPThreads, int nMKLThreads, int nOMPThreads)
        {
            Engine.IppThreads = nIPPThreads;
            Engine.MklThreads = nMKLThreads;
            Engine.OmpThreads = nOMPThreads;
        }

        public void GetNumThreads(ref int nIPPThreads, ref int nMKLThreads, ref int nOMPThreads)
        {
            nIPPThreads = Engine.IppThreads;
            nMKLThreads = Engine.MklThreads;
            nOMPThreads = Engine.OmpThreads;
        }

        /// <summary>
        /// Gates each object against the population: a measurement is set when the object's value is
        /// above the median of all objects, and the object's class packs the set measurements.
        /// </summary>
        public List<SubPopObject> process(IImage32uC1Data labeledImage, float processedArea_umSq, List<SubPopObject> subPopObjects)
        {
            // Builds a test per measurement: it sorts that measurement over all objects once and
            // returns a predicate comparing any object against the median.
            Func<Func<SubPopObject, float>, Func<SubPopObject, bool>> above = value =>
            {
                List<float> sorted = subPopObjects.Select(value).OrderBy(v => v).ToList();
                // For an even count this takes the upper middle value; for values 1, 2, 3 and 4
                // the median is sorted[2] = 3. An empty list gives 0.
                float median = sorted.Count == 0 ? 0f : sorted[sorted.Count / 2];
                // The comparison is strict, so an object equal to the median is not set; in the
                // example above only the object with 4 passes.
                return o => value(o) > median;
            };
            var area = above(o => o.Area); var ecc = above(o => o.Eccentricity);
            var f1 = above(o => o.FLR1MeanIntensity); var f2 = above(o => o.FLR2MeanIntensity); var f3 = above(o => o.FLR3MeanIntensity);
            foreach (SubPopObject o in subPopObjects)
                o.Gate = new SubPopGate(area(o), ecc(o), f1(o), f2(o), f3(o), getClassId(area(o), ecc(o), f1(o), f2(o), f3(o)));
            // Keeps the same list instance, not a copy, for getClassMetrics and GateLabel.
            _gated = subPopObjects;
            _processedArea = processedArea_umSq;
            _labels = new uint[labeledImage.NRows * labeledImage.NCols];
            _rows = (int)labeledImage.NRows;
            _cols = (int)labeledImage.NCols;
            unsafe
            {
                // Rows are read StepBytes apart, so any row padding is skipped, and packed densely
                // at r * _cols + c. The row offset is widened to long before it is added to the
                // pointer.
                for (int r = 0; r < _rows; r++)
                    for (int c = 0; c < _cols; c++)
                        _labels[r * _cols + c] = ((uint*)((byte*)labeledImage.PData + (long)r * labeledImage.StepBytes))[c];
            }
            return subPopObjects;
        }

        /// <summary>
        /// Bins the points on a numXBins x numYBins grid over the plot range (log10 axes where asked);
        /// each occupied bin gives one point at its centre and a density level from 1 to numLevels.
        /// Contours, when asked for, are the bounds of the bins at or above each of numContours levels.
        /// </summary>
        public void downsample(List<PointF> inputData, uint numXBins, uint numYBins, float xPlotRangeMin, float xPlotRangeMax,
            float yPlotRangeMin, float yPlotRangeMax, bool bLogX, bool bLogY, uint numLevels, ref List<PointF> dsData,
            ref List<uint> densityLabels, bool bAutoScale, ref float minDensity, ref float maxDensity, bool bReturnContours,
            uint numContours, ref List<List<PointF>> contourCoords, ref List<uint> contourLabels)
        {
            // Values are clamped to float.Epsilon before log10, so zero or negative values on a
            // log axis land far below the range instead of becoming infinity or NaN.
            Func<float, bool, double> axis = (v, log) => log ? Math.Log10(Math.Max(v, float.Epsilon)) : v;
            double x0 = axis(xPlotRangeMin, bLogX), x1 = axis(xPlotRangeMax, bLogX), y0 = axis(yPlotRangeMin, bLogY), y1 = axis(yPlotRangeMax, bLogY);
            Dictionary<long, int> counts = new Dictionary<long, int>();
            foreach (PointF p in inputData)
            {
                // Maps each point to a bin by its fraction of the range; for x from 0 to 100 with
                // 10 bins, x = 25 gives 2.5 and so bin 2.
                long bx = (long)Math.Floor((axis(p.X, bLogX) - x0) / (x1 - x0) * numXBins), by = (long)Math.Floor((axis(p.Y, bLogY) - y0) / (y1 - y0) * numYBins);
                // Points outside the range are dropped; the upper edge counts as outside, so x =
                // 100 gives bin 10 and is skipped.
                if (bx < 0 || by < 0 || bx >= numXBins || by >= numYBins) continue;
                // Packs the bin as row times width plus column; with 10 x bins, bx 2 and by 3 give
                // key 32, which the output loop splits back with % and /.
                long key = by * numXBins + bx;
                counts[key] = counts.TryGetValue(key, out int n) ? n + 1 : 1;
            }
            // The caller's range is replaced when autoscaling is on or when the range is empty or
            // inverted; only occupied bins count, so the minimum is at least 1 whenever any point
            // was kept.
            if (bAutoScale || maxDensity <= minDensity)
            {
                minDensity = counts.Count == 0 ? 0 : counts.Values.Min();
                maxDensity = counts.Count == 0 ? 0 : counts.Values.Max();
            }
            // The span is held to at least 1 so the level division never divides by zero when all
            // bins have the same count.
            float lo = minDensity, span = Math.Max(maxDensity - minDensity, 1f);
            Func<float, bool, double> back = (v, log) => log ? Math.Pow(10, v) : v;
            dsData = new List<PointF>();
            densityLabels = new List<uint>();
            // Keys run row by row, so output points are ordered by y bin, then x bin, and dsData
            // and densityLabels stay index-aligned.
            foreach (KeyValuePair<long, int> bin in counts.OrderBy(b => b.Key))
            {
                long bx = bin.Key % numXBins, by = bin.Key / numXBins;
                // Places the point at the bin centre in axis space and then takes 10 to that power
                // on log axes; bin 2 of 10 over 0 to 100 gives 25.
                dsData.Add(new PointF((float)back((float)(x0 + (bx + 0.5) * (x1 - x0) / numXBins), bLogX), (float)back((float)(y0 + (by + 0.5) * (y1 - y0) / numYBins), bLogY)));
                // For counts from 1 to 9 with 4 levels, a count of 1 gives 0, raised to level 1; a
                // count of 5 gives 2; a count of 9 gives 4. Counts outside the range are clamped
                // to 1 or numLevels.
                uint level = (uint)Math.Min(numLevels, Math.Max(1, Math.Ceiling((bin.Value - lo) / span * numLevels)));
                densityLabels.Add(level);
            }
            // Without contours, contourCoords and contourLabels keep whatever the caller passed
            // in.
            if (!bReturnContours) return;
            contourCoords = new List<List<PointF>>();
            contourLabels = new List<uint>();
            for (uint level = 1; level <= numContours; level++)
            {
                // A ref parameter cannot be used inside a lambda, so densityLabels is copied to a
                // local for the Where filter.
                List<uint> labels = densityLabels;
                uint at = level;
                List<PointF> pts = dsData.Where((p, i) => labels[i] >= at).ToList();
                // Each level keeps a subset of the points of the level below it, so once a level
                // is empty every higher level is empty too.
                if (pts.Count == 0) break;
                float minX = pts.Min(p => p.X), maxX = pts.Max(p => p.X), minY = pts.Min(p => p.Y), maxY = pts.Max(p => p.Y);
                // The contour is the bounding rectangle of those bin centres, given corner by
                // corner going around its edge.
                contourCoords.Add(new List<PointF> { new PointF(minX, minY), new PointF(maxX, minY), new PointF(maxX, maxY), new PointF(minX, maxY) });
                contourLabels.Add(level);
            }
        }

        /// <summary>Each object's pixels carry its gate class plus one; 0 stays background.</summary>
        public void getGateLabels(IImage32uC1Data mask) { Fill(mask, _rows, _cols, GateLabel); }

        public void getGateLabelsPyramid(ILockingImage32uC1List imgPyramid)
        {
            // Each level halves the previous size, rounding up; 1000 by 750 gives 500 by 375, then
            // 250 by 188, then 125 by 94. The full-size level is always added first.
            for (uint rows = (uint)_rows, cols = (uint)_cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage32uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                Fill(level, _rows, _cols, GateLabel);
                level.Unlock();
                // Stops after adding the first level whose larger side is at most
                // PyramidTopPixels.
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }

        public SubPopMetrics getClassMetrics(int classId)
        {
            // Objects without a gate never match, so only objects gated by the last process call
            // are counted, against the area stored then.
            List<SubPopObject> members = _gated.Where(o => o.Gate != null && o.Gate.Class == classId).ToList();
            return SubPopResults.Metrics(members, _processedArea);
        }

        public int getClassId(bool area, bool eccentricity, bool flr1MeanIntensity, bool flr2MeanIntensity, bool flr3MeanIntensity)
        {
            // Flag order is area, eccentricity, FLR1, FLR2, FLR3; process passes its tests in the
            // same order.
            return (int)Module1.ComputeFlagBits(area, eccentricity, flr1MeanIntensity, flr2MeanIntensity, flr3MeanIntensity);
        }

        private uint GateLabel(int r, int c)
        {
            // Reads the compact copy made by process, not the caller's image.
            uint label = _labels[r * _cols + c];
            SubPopObject o = label == 0 ? null : _gated.FirstOrDefault(g => g.Index == label);
            // Adds one so that class 0 stays apart from background; class 5 is written as 6. A
            // label with no matching object, or an object without a gate, gives 0.
            return o == null || o.Gate == null ? 0u : (uint)o.Gate.Class + 1;
        }

        /// <summary>
        /// The stored state starts empty, so the gate getters give empty results until process has
        /// run.
        /// </summary>
        private List<SubPopObject> _gated = new List<SubPopObject>();
        private float _processedArea;
        private uint[] _labels = new uint[0];
        private int _rows, _cols;
    }
}
