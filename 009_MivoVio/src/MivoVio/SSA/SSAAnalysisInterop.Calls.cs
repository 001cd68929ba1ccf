/*
 * Segments cells from the first fluorescence image with a native object segmenter and measures
 * each cell's mean intensity in every frame of an image sequence. Burst and synchrony figures are
 * then derived from those per-cell traces. process packs the planes in a fixed layout: an empty
 * plane, the two fluorescence images, another empty plane, and then the frames. The getters read
 * Sums[1] and Sums[4 + f] to match that layout. _frames records the frame count and sets every
 * trace's length, so process must run before any getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.SSA
{
    /// <summary>
    /// The engine calls: cells from the first fluorescence image, their intensity traced through
    /// the movie frames; bursts are where a trace rises above its mean by more than a deviation.
    /// </summary>
    public partial class SSAAnalysisEngineInteropA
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
        /// Cells are segmented from the first fluorescence image; each cell's intensity is traced
        /// through the frame sequence.
        /// </summary>
        public ISsaEngine process(IEnumerable<IImage8uC1Data> imgSequence, uint keyFrameInterval, IFlrImageData FLR1Image, IFlrImageData FLR2Image)
        {
            // The four leading planes make the frames start at index 4, and _frames subtracts them
            // back out, so 10 frames give 14 planes and _frames = 10.
            List<Plane> planes = new List<Plane> { new Plane(), ToPlane(FLR1Image), ToPlane(FLR2Image), new Plane() };
            planes.AddRange(imgSequence.Select(ToPlane));
            _frames = planes.Count - 4;
            Engine.Process(planes.ToArray());
            return this;
        }

        public void getSSALabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(1), imgPyramid); }

        public List<SsaObject> getSSAObjects(bool includeFailedObjects)
        {
            // Each object comes with its pass flag, and the label 0 case is handled separately
            // below.
            return WithBackground(Engine.Channel(1), includeFailedObjects).Select(o =>
            {
                Region r = o.r;
                // The background (object 0) has no trace of its own: zero in every frame.
                List<float> trace = r.Label == 0 ? new List<float>(new float[_frames]) : Trace(r);
                Bursts b = new Bursts(trace);
                // Mean intensity is the first-fluorescence sum divided by the area. The peak of an
                // empty trace is taken as 0 rather than calling Max on nothing.
                return new SsaObject((int)r.Label, o.passed, (float)r.Area_umSq, (float)r.Eccentricity, trace, (float)(r.Sums[1] / r.Area),
                    trace.Count == 0 ? 0f : trace.Max(), b.Rate, b.Duration, b.Strength);
            }).ToList();
        }

        public SsaMetrics getSSAMetrics()
        {
            ChannelResult ch = Engine.Channel(1);
            // Per-cell burst figures are averaged over the cells, giving 0 when there are none.
            // The last value is the percentage of cells with at least one burst; for example, 3
            // bursting cells out of 12 give 25.
            List<Bursts> bursts = ch.Regions.Select(r => new Bursts(Trace(r))).ToList();
            List<float> mean = getMeanIntensityTrace();
            Func<Func<Bursts, float>, float> avg = f => bursts.Count == 0 ? 0f : bursts.Average(f);
            // Synchrony is each cell's Pearson correlation with the mean trace, averaged over all
            // cells.
            float correlation = ch.Regions.Count == 0 ? 0f : (float)ch.Regions.Average(r => Correlation(Trace(r), mean));
            return new SsaMetrics(ch.Regions.Count, ch.ObjectArea_umSq, ch.ProcessedArea_umSq, MeanEccentricity(ch), Mean(ch, 1),
                avg(b => b.Rate), avg(b => b.Duration), avg(b => b.Strength), correlation,
                bursts.Count == 0 ? 0f : 100f * bursts.Count(b => b.Count > 0) / bursts.Count);
        }

        /// <summary>The mean over all cells of each frame's intensity.</summary>
        public List<float> getMeanIntensityTrace()
        {
            // Each cell's trace is rebuilt here. With no cells, every frame's mean is 0.
            List<List<float>> traces = Engine.Channel(1).Regions.Select(Trace).ToList();
            return Enumerable.Range(0, _frames).Select(f => traces.Count == 0 ? 0f : traces.Average(t => t[f])).ToList();
        }

        private List<float> Trace(Region r)
        {
            // The value for frame f is the region's sum in plane 4 + f divided by r.Area.
            return Enumerable.Range(0, _frames).Select(f => (float)(r.Sums[4 + f] / r.Area)).ToList();
        }

        private static double Correlation(List<float> a, List<float> b)
        {
            // Fewer than two frames, or a flat trace on either side, gives 0 instead of dividing
            // by zero. For example, traces [1, 2, 3] and [2, 4, 6] give 1.
            if (a.Count < 2) return 0;
            double ma = a.Average(), mb = b.Average();
            double cov = a.Zip(b, (x, y) => (x - ma) * (y - mb)).Sum();
            double va = a.Sum(x => (x - ma) * (x - ma)), vb = b.Sum(y => (y - mb) * (y - mb));
            return va == 0 || vb == 0 ? 0 : cov / Math.Sqrt(va * vb);
        }

        /// <summary>Bursts: runs of frames more than one deviation above the trace's mean.</summary>
        private sealed class Bursts
        {
            /// <summary>
            /// All four values stay 0 for an empty trace, because the constructor returns before
            /// setting them.
            /// </summary>
            public readonly int Count;
            public readonly float Rate, Duration, Strength;

            public Bursts(List<float> trace)
            {
                if (trace.Count == 0) return;
                float mean = trace.Average();
                // The limit is the trace mean plus its population standard deviation.
                float limit = mean + (float)Math.Sqrt(trace.Average(v => (v - mean) * (v - mean)));
                int frames = 0;
                float strength = 0;
                for (int f = 0; f < trace.Count; f++)
                {
                    // A frame counts only when it is above the limit, and when the deviation is 0
                    // no frame does. A new burst starts wherever the previous frame was at or
                    // below the limit. For [1, 1, 4, 1] the mean is 1.75 and the limit about 3.05,
                    // so frame 2 gives Count 1, Rate 0.25, Duration 1 and Strength 2.25.
                    if (trace[f] <= limit || limit <= mean) continue;
                    if (f == 0 || trace[f - 1] <= limit) Count++;
                    frames++;
                    strength += trace[f] - mean;
                }
                Rate = (float)Count / trace.Count;
                Duration = Count == 0 ? 0f : (float)frames / Count;
                Strength = frames == 0 ? 0f : strength / frames;
            }
        }

        /// <summary>
        /// Frame count from the last process call, which sets the length of every trace.
        /// </summary>
        private int _frames;
    }
}
