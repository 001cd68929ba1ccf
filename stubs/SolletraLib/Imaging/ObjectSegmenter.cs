// Stand-in for the native segmentation shared by the analysis engines behind MivoVio's (009) engine
// wrappers (AnalysisEngines.cs): each engine's native object holds a handle to one ObjectSegmenter.
// Each channel is segmented by a threshold of its input image (8-bit phase or brightfield: pixels
// further from the image mean than the trained two deviations, else than half the largest distance;
// fluorescence: above halfway from the background, the image median, to the maximum). Objects are the
// 4-connected regions of each mask, overlap objects the regions where the masks of two or three
// fluorescence channels meet; the metrics come from those regions. The definition's filters, their
// areas converted from µm² to pixels by the objective's microns per pixel, fail objects: passing
// objects keep labels 1..n, failed ones the labels after them. Areas are reported in µm², integrated
// intensities in value x µm² (the pixel sum times the pixel's area), as the definition's filters take them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SolletraLib.Imaging
{
    /// <summary>Creates, finds and frees the segmenter behind an engine's native object (its first field).</summary>
    public static unsafe class NativeEngine
    {
        public static T* Create<T>() where T : unmanaged
        {
            T* self = (T*)Marshal.AllocHGlobal(sizeof(T));
            *(IntPtr*)self = GCHandle.ToIntPtr(GCHandle.Alloc(new ObjectSegmenter()));
            return self;
        }

        public static ObjectSegmenter Of<T>(T* self) where T : unmanaged
        {
            return (ObjectSegmenter)GCHandle.FromIntPtr(*(IntPtr*)self).Target;
        }

        public static void Delete<T>(T* self) where T : unmanaged
        {
            if (self == null) return;
            GCHandle.FromIntPtr(*(IntPtr*)self).Free();
            Marshal.FreeHGlobal((IntPtr)self);
        }
    }

    /// <summary>One input plane: 8-bit phase or brightfield, or 16-bit fluorescence (value * Scale + Bias).</summary>
    public struct Plane
    {
        public IntPtr Data;
        public int StepBytes, Rows, Cols, BitsPerPixel;
        public float Scale, Bias;

        public bool IsEmpty { get { return Data == IntPtr.Zero; } }

        public unsafe double Raw(int r, int c)
        {
            byte* row = (byte*)Data + (long)r * StepBytes;
            return BitsPerPixel == 8 ? row[c] : ((ushort*)row)[c];
        }

        public double Value(int r, int c)
        {
            return BitsPerPixel == 8 ? Raw(r, c) : Raw(r, c) * Scale + Bias;
        }
    }

    public sealed class Region
    {
        public uint Label;
        /// <summary>Area in pixels; Area_umSq in µm² at the objective's microns per pixel.</summary>
        public int Area;
        public double Area_umSq;
        public double CentroidX, CentroidY, Eccentricity;
        /// <summary>Summed value under the region in each input plane (phase, then fluorescence).</summary>
        public double[] Sums;

        /// <summary>The integrated intensity of input plane i in value x µm²: its sum times the pixel's area.</summary>
        public double Integrated_umSq(int i) { return Sums[i] * Area_umSq / Area; }
    }

    public sealed class ChannelResult
    {
        public int Rows, Cols;
        public uint[] Labels;
        /// <summary>The objects that pass the channel's filter; Failed those that do not.</summary>
        public List<Region> Regions = new List<Region>();
        public List<Region> Failed = new List<Region>();
        public double MicronsPerPixel = 1;
        public double Background;
        public uint[] BackgroundSubHistogram = new uint[256];

        public int ObjectPixels
        {
            get { int n = 0; foreach (Region r in Regions) n += r.Area; return n; }
        }

        public double Area_umSq(double pixels) { return pixels * MicronsPerPixel * MicronsPerPixel; }

        public double Length_um(double pixels) { return pixels * MicronsPerPixel; }

        /// <summary>The area of the image processed and of its passing objects, in µm².</summary>
        public float ProcessedArea_umSq { get { return (float)Area_umSq(Labels.Length); } }

        public float ObjectArea_umSq { get { return (float)Area_umSq(ObjectPixels); } }
    }

    /// <summary>
    /// A definition's object filter as the engine takes it: areas in pixels, eccentricity, and mean
    /// and integrated intensity (value x µm²) by input plane (1 to 3). An unset bound passes every object.
    /// </summary>
    public sealed class ObjectFilter
    {
        public uint? MinArea, MaxArea;
        public double? MinEccentricity, MaxEccentricity;
        public readonly double?[] MinMean = new double?[4], MaxMean = new double?[4], MinIntegrated = new double?[4], MaxIntegrated = new double?[4];

        public bool Passes(Region r)
        {
            if (r.Area < MinArea || r.Area > MaxArea || r.Eccentricity < MinEccentricity || r.Eccentricity > MaxEccentricity) return false;
            for (int i = 1; i < 4; i++)
                if (r.Sums[i] / r.Area < MinMean[i] || r.Sums[i] / r.Area > MaxMean[i] || r.Integrated_umSq(i) < MinIntegrated[i] || r.Integrated_umSq(i) > MaxIntegrated[i]) return false;
            return true;
        }
    }

    public sealed class ObjectSegmenter
    {
        public const ushort Version = 1;
        public ushort EngineVersion = Version;
        /// <summary>Whole-well images: objects only inside the well circle the image holds.</summary>
        public bool WellMasked;
        private double _trainSum, _trainSumSq, _trainCount;
        private bool _modelLoaded;
        private ChannelResult[] _channels = new ChannelResult[0];
        private readonly Dictionary<int, ChannelResult> _overlaps = new Dictionary<int, ChannelResult>();
        private Plane[] _planes = new Plane[4];
        public int IppThreads = 1, MklThreads = 1, OmpThreads = 1;
        /// <summary>The objective's microns per pixel, by which the definition's µm and µm² settings become pixels.</summary>
        public double MicronsPerPixel = 1;
        /// <summary>Object filters by channel (0 to 3) or overlap (12, 13, 23, 123).</summary>
        public readonly Dictionary<int, ObjectFilter> Filters = new Dictionary<int, ObjectFilter>();

        /// <summary>An area in µm² as whole pixels, rounded half up; 0 without a scale.</summary>
        public uint AreaInPixels(double area_umSq)
        {
            return MicronsPerPixel > 0 ? (uint)(area_umSq / MicronsPerPixel / MicronsPerPixel + 0.5) : 0u;
        }

        public bool IsTrained { get { return _trainCount > 0; } }
        public double TrainedMean { get { return _trainSum / _trainCount; } }
        public double TrainedVariance { get { return _trainSumSq / _trainCount - TrainedMean * TrainedMean; } }

        /// <summary>A training run learns from its own images only: a model loaded before is dropped.</summary>
        public void Train(Plane phase)
        {
            if (_modelLoaded)
            {
                _trainSum = _trainSumSq = _trainCount = 0;
                _modelLoaded = false;
            }
            for (int r = 0; r < phase.Rows; r++)
                for (int c = 0; c < phase.Cols; c++)
                {
                    double v = phase.Raw(r, c);
                    _trainSum += v; _trainSumSq += v * v; _trainCount++;
                }
        }

        /// <summary>A phase model trained before (its mean and variance) stands in for training on this engine.</summary>
        public void LoadModel(double mean, double variance)
        {
            _modelLoaded = true;
            _trainCount = 1;
            _trainSum = mean;
            _trainSumSq = variance + mean * mean;
        }

        /// <summary>
        /// Channel 0 is phase or brightfield, 1 to 3 the fluorescence channels, any further plane
        /// (a z-projection) is segmented alike; an empty plane is skipped.
        /// </summary>
        public void Process(params Plane[] planes)
        {
            _planes = planes;
            _overlaps.Clear();
            _channels = new ChannelResult[planes.Length];
            for (int i = 0; i < planes.Length; i++)
                _channels[i] = planes[i].IsEmpty ? null : Filter(Segment(planes[i]), i);
        }

        public Plane Input(int index) { return _planes[index]; }

        public ChannelResult Channel(int index)
        {
            if (index >= _channels.Length || _channels[index] == null) throw new InvalidOperationException("Channel " + index + " was not processed.");
            return _channels[index];
        }

        /// <summary>Overlap of the fluorescence channels named by the digits of channels, e.g. 12 or 123.</summary>
        public ChannelResult Overlap(int channels)
        {
            ChannelResult result;
            if (_overlaps.TryGetValue(channels, out result)) return result;
            List<ChannelResult> parts = new List<ChannelResult>();
            foreach (char digit in channels.ToString()) parts.Add(Channel(digit - '0'));
            bool[] mask = new bool[parts[0].Labels.Length];
            for (int p = 0; p < mask.Length; p++)
            {
                mask[p] = true;
                foreach (ChannelResult part in parts) mask[p] &= part.Labels[p] != 0 && part.Labels[p] <= part.Regions.Count;
            }
            result = Filter(Label(mask, parts[0].Rows, parts[0].Cols), channels);
            _overlaps[channels] = result;
            return result;
        }

        private unsafe ChannelResult Segment(Plane plane)
        {
            bool gray = plane.BitsPerPixel == 8;
            int n = plane.Rows * plane.Cols;
            double[] values = new double[n];
            double sum = 0, max = double.MinValue;
            for (int r = 0, p = 0; r < plane.Rows; r++)
                for (int c = 0; c < plane.Cols; c++, p++)
                {
                    values[p] = plane.Raw(r, c);
                    sum += values[p];
                    max = Math.Max(max, values[p]);
                }
            double[] sorted = (double[])values.Clone();
            Array.Sort(sorted);
            double background = gray ? sum / n : sorted[n / 2];
            double reach = gray ? Math.Max(max - background, background - sorted[0]) : max - background;
            double threshold = gray && IsTrained ? 2 * Math.Sqrt(Math.Max(TrainedVariance, 0)) : reach / 2;
            bool[] mask = new bool[n];
            for (int p = 0; p < n; p++)
                mask[p] = reach > 0 && (gray ? Math.Abs(values[p] - background) : values[p] - background) > threshold;
            if (WellMasked)
                fixed (bool* m = mask)
                {
                    byte[] outside = new byte[n];
                    fixed (byte* o = outside) Masks.OutsideWell(o, plane.Cols, plane.Rows, plane.Cols, 0);
                    for (int p = 0; p < n; p++) m[p] &= outside[p] == 0;
                }
            ChannelResult result = Label(mask, plane.Rows, plane.Cols);
            result.Background = background;
            for (int p = 0; p < n; p++)
                result.BackgroundSubHistogram[(int)Math.Min(255, Math.Max(0, values[p] - background))]++;
            return result;
        }

        /// <summary>The 4-connected regions of a mask, measured in the planes last processed.</summary>
        public ChannelResult Label(bool[] mask, int rows, int cols)
        {
            ChannelResult result = new ChannelResult { Rows = rows, Cols = cols, Labels = new uint[rows * cols], MicronsPerPixel = MicronsPerPixel };
            Queue<int> queue = new Queue<int>();
            for (int start = 0; start < mask.Length; start++)
            {
                if (!mask[start] || result.Labels[start] != 0) continue;
                Region region = new Region { Label = (uint)result.Regions.Count + 1, Sums = new double[Math.Max(4, _planes.Length)] };
                double sx = 0, sy = 0, sxx = 0, syy = 0, sxy = 0;
                result.Labels[start] = region.Label;
                queue.Enqueue(start);
                while (queue.Count > 0)
                {
                    int p = queue.Dequeue(), r = p / cols, c = p % cols;
                    region.Area++;
                    sx += c; sy += r; sxx += (double)c * c; syy += (double)r * r; sxy += (double)c * r;
                    for (int i = 0; i < _planes.Length; i++)
                        if (!_planes[i].IsEmpty) region.Sums[i] += _planes[i].Value(r, c);
                    foreach (int q in new[] { c > 0 ? p - 1 : -1, c < cols - 1 ? p + 1 : -1, r > 0 ? p - cols : -1, r < rows - 1 ? p + cols : -1 })
                        if (q >= 0 && mask[q] && result.Labels[q] == 0)
                        {
                            result.Labels[q] = region.Label;
                            queue.Enqueue(q);
                        }
                }
                region.Area_umSq = result.Area_umSq(region.Area);
                region.CentroidX = sx / region.Area;
                region.CentroidY = sy / region.Area;
                double vxx = sxx / region.Area - region.CentroidX * region.CentroidX;
                double vyy = syy / region.Area - region.CentroidY * region.CentroidY;
                double vxy = sxy / region.Area - region.CentroidX * region.CentroidY;
                double root = Math.Sqrt((vxx - vyy) * (vxx - vyy) / 4 + vxy * vxy);
                double major = (vxx + vyy) / 2 + root, minor = (vxx + vyy) / 2 - root;
                region.Eccentricity = major > 0 ? Math.Sqrt(Math.Max(0, 1 - minor / major)) : 0;
                result.Regions.Add(region);
            }
            return result;
        }

        /// <summary>Fails the objects outside the filter of key and numbers the passing ones first.</summary>
        private ChannelResult Filter(ChannelResult result, int key)
        {
            ObjectFilter filter;
            if (!Filters.TryGetValue(key, out filter)) return result;
            List<Region> all = result.Regions;
            result.Regions = all.FindAll(filter.Passes);
            result.Failed = all.FindAll(r => !filter.Passes(r));
            uint[] relabel = new uint[all.Count + 1];
            uint next = 1;
            foreach (Region r in result.Regions) { relabel[r.Label] = next; r.Label = next++; }
            foreach (Region r in result.Failed) { relabel[r.Label] = next; r.Label = next++; }
            for (int p = 0; p < result.Labels.Length; p++) result.Labels[p] = relabel[result.Labels[p]];
            return result;
        }
    }
}
