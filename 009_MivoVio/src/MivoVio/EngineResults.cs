using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.BuiltInTypes.Floats.Asserts;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using SolletraLib.Imaging;
using SolletraLib.Processing;

namespace MivoVio
{
    /// <summary>
    /// What the engine wrappers share: the images handed to a native engine as planes, and its
    /// labels, backgrounds and corrected images written back into the caller's images and pyramids.
    /// </summary>
    internal static class EngineResults
    {
        // Pyramid levels halve the image until its longer side is at most this many pixels, as the
        // scans' levels do (a 1408 x 1040 scan's last level is 88 x 65).
        internal const int PyramidTopPixels = 128;

        internal static float Confluence(ChannelResult ch)
        {
            return ch.Labels.Length == 0 ? 0f : 100f * ch.ObjectPixels / ch.Labels.Length;
        }





        internal static uint BackgroundGrid(ChannelResult ch, bool rows)
        {
            unsafe
            {
                int nCols, nRows;
                BackgroundSubtraction.SizeFor(ch.Cols, ch.Rows, &nCols, &nRows);
                return (uint)(rows ? nRows : nCols);
            }
        }

        internal static Plane ToPlane(IImageData img)
        {
            if (img == null) return new Plane();
            IFlrImageData flr = img as IFlrImageData;
            return new Plane
            {
                Data = img.PData, StepBytes = img.StepBytes, Rows = (int)img.NRows, Cols = (int)img.NCols,
                BitsPerPixel = img.BitsPerPixel, Scale = flr != null ? flr.Scale : 1f, Bias = flr != null ? flr.Bias : 0f
            };
        }

        /// <summary>
        /// Writes value(row, col) of a rows x cols grid into the (locked) image, sampling it to the image's size; a
        /// smaller image (a pyramid level) takes each block's first value other than empty, so no object drops out.
        /// </summary>
        internal static unsafe void Fill(IImageData image, int rows, int cols, Func<int, int, uint> value, uint empty = 0)
        {
            for (int r = 0; r < image.NRows; r++)
            {
                byte* row = (byte*)image.PData + (long)r * image.StepBytes;
                int r0 = (int)((long)r * rows / image.NRows), r1 = Math.Max(r0 + 1, (int)((long)(r + 1) * rows / image.NRows));
                for (int c = 0; c < image.NCols; c++)
                {
                    int c0 = (int)((long)c * cols / image.NCols), c1 = Math.Max(c0 + 1, (int)((long)(c + 1) * cols / image.NCols));
                    uint v = empty;
                    for (int y = r0; y < r1 && v == empty; y++)
                        for (int x = c0; x < c1 && v == empty; x++) v = value(y, x);
                    if (image.BitsPerPixel == 32) ((uint*)row)[c] = v;
                    else if (image.BitsPerPixel == 16) ((ushort*)row)[c] = (ushort)Math.Min(v, ushort.MaxValue);
                    else row[c] = (byte)Math.Min(v, byte.MaxValue);
                }
            }
        }

        internal static void CopyLabels(ChannelResult ch, IImageData image)
        {
            Fill(image, ch.Rows, ch.Cols, (r, c) => ch.Labels[r * ch.Cols + c]);
        }

        internal static void FillBackground(ChannelResult ch, IImageData image)
        {
            Fill(image, ch.Rows, ch.Cols, (r, c) => (uint)ch.Background);
        }

        internal static void LabelsPyramid(ChannelResult ch, ILockingImage32uC1List imgPyramid)
        {
            for (uint rows = (uint)ch.Rows, cols = (uint)ch.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage32uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                CopyLabels(ch, level);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }

        internal static void BackgroundPyramid(ChannelResult ch, ILockingImage16uC1List imgPyramid)
        {
            for (uint rows = (uint)ch.Rows, cols = (uint)ch.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage16uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                FillBackground(ch, level);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }

        /// <summary>
        /// Sets up a new engine as its factory gets it: the job's engine version, the well mask, the
        /// microns per pixel of the images' objective (by which the engine takes the definition's µm and
        /// µm² settings in pixels and reports µm and µm²), and the definition's trained phase model (its
        /// first cluster's mean and variance) when it has one.
        /// </summary>
        internal static ObjectSegmenter Configure(ObjectSegmenter engine, IJobVersion version, bool wellMasked, ImageSize imageSize, PhaseModel phaseModel = null)
        {
            engine.EngineVersion = (ushort)version.ID;
            engine.WellMasked = wellMasked;
            // The gate engine is given no image size: it measures nothing itself.
            if (imageSize != null) engine.MicronsPerPixel = imageSize.MicronsPerPixel;
            PhaseModelValues values = phaseModel?.Values;
            if (values != null && values.Means.Any() && values.Covariances.Any())
                engine.LoadModel(values.Means.First(), values.Covariances.First());
            return engine;
        }

        /// <summary>
        /// A new native engine of type T, set up by Configure and given the definition's object filters
        /// by filters, in the pointer slot of layout TSlot from which its wrapper takes it.
        /// </summary>
        internal static unsafe TSlot NewEngineSlot<T, TSlot>(IJobVersion version, bool wellMasked, ImageSize imageSize, PhaseModel phaseModel = null, Action<ObjectSegmenter> filters = null)
            where T : unmanaged where TSlot : unmanaged
        {
            T* engine = NativeEngine.Create<T>();
            ObjectSegmenter segmenter = Configure(NativeEngine.Of(engine), version, wellMasked, imageSize, phaseModel);
            filters?.Invoke(segmenter);
            TSlot slot = default(TSlot);
            *(T**)&slot = engine;
            return slot;
        }

        /// <summary>A filter of areas (µm²) and eccentricities, its areas in the engine's pixels.</summary>
        internal static ObjectFilter Filter(ObjectSegmenter engine, float? minArea_umSq, float? maxArea_umSq, float? minEccentricity, float? maxEccentricity)
        {
            return new ObjectFilter
            {
                MinArea = minArea_umSq.HasValue ? engine.AreaInPixels(minArea_umSq.Value) : (uint?)null,
                MaxArea = maxArea_umSq.HasValue ? engine.AreaInPixels(maxArea_umSq.Value) : (uint?)null,
                MinEccentricity = minEccentricity, MaxEccentricity = maxEccentricity
            };
        }

        /// <summary>A filter of a definition's area (µm²) and eccentricity bounds.</summary>
        internal static ObjectFilter Filter(ObjectSegmenter engine, NullableFloatAssertEditableMinMaxPair area, NullableFloatAssertEditableMinMaxPair eccentricity)
        {
            return Filter(engine, area?.Min.Value, area?.Max.Value, eccentricity?.Min.Value, eccentricity?.Max.Value);
        }

        /// <summary>Sets a filter's mean and integrated intensity bounds of input plane plane.</summary>
        internal static ObjectFilter Intensity(ObjectFilter filter, int plane, NullableFloatAssertEditableMinMaxPair mean, NullableFloatAssertEditableMinMaxPair integrated)
        {
            filter.MinMean[plane] = mean?.Min.Value;
            filter.MaxMean[plane] = mean?.Max.Value;
            filter.MinIntegrated[plane] = integrated?.Min.Value;
            filter.MaxIntegrated[plane] = integrated?.Max.Value;
            return filter;
        }

        /// <summary>A colour definition's filter of the objects of input plane channel.</summary>
        internal static void SetColorFilter(ObjectSegmenter engine, int channel, ColorFilters f)
        {
            if (f == null) return;
            ObjectFilter filter = Filter(engine, f.MinArea, f.MaxArea, f.MinEccentricity, f.MaxEccentricity);
            filter.MinMean[channel] = f.MinMeanIntensity;
            filter.MaxMean[channel] = f.MaxMeanIntensity;
            filter.MinIntegrated[channel] = f.MinIntegratedIntensity;
            filter.MaxIntegrated[channel] = f.MaxIntegratedIntensity;
            engine.Filters[channel] = filter;
        }

        internal static void SetPhaseFilter(ObjectSegmenter engine, int channel, PhaseFilters f)
        {
            if (f != null) engine.Filters[channel] = Filter(engine, f.MinArea, f.MaxArea, f.MinEccentricity, f.MaxEccentricity);
        }

        /// <summary>The phase definition's filter on channel 0, the colour definitions' on channels 1 to 3.</summary>
        internal static void SetFilters(ObjectSegmenter engine, PhaseEngDef phase, ColorEngDefSet colors)
        {
            SetPhaseFilter(engine, 0, phase?.ObjectFilters);
            SetColorFilter(engine, 1, colors?.Color1?.ObjectFilters);
            SetColorFilter(engine, 2, colors?.Color2?.ObjectFilters);
            SetColorFilter(engine, 3, colors?.Color3?.ObjectFilters);
        }

        /// <summary>A one-cluster model of the training images' brightness, once trained.</summary>
        internal static PhaseModel PhaseModelOf(ObjectSegmenter engine)
        {
            if (!engine.IsTrained) return null;
            return new PhaseModel(PhaseModelTypeCode.Ent9Std5.ToPhaseModelType(),
                new PhaseModelValues(1, 1, new List<double> { engine.TrainedMean }, new List<double> { 1.0 }, new List<double> { engine.TrainedVariance }));
        }

        /// <summary>The passing objects, then the failed ones when asked for.</summary>
        internal static IEnumerable<(Region r, bool passed)> Objects(ChannelResult ch, bool includeFailedObjects)
        {
            return ch.Regions.Select(r => (r, true)).Concat(includeFailedObjects ? ch.Failed.Select(r => (r, false)) : Enumerable.Empty<(Region, bool)>());
        }

        /// <summary>
        /// The background as object 0 (label 0, not passed), then Objects: the job's object
        /// tables keep the background in row 0 and count it in (a job mask passes labels 1 to their
        /// count less 1; a label at or above the count shows as filtered out).
        /// </summary>
        internal static IEnumerable<(Region r, bool passed)> WithBackground(ChannelResult ch, bool includeFailedObjects)
        {
            int area = ch.Labels?.Count(l => l == 0) ?? 0;
            return new[] { (new Region { Area = area, Area_umSq = ch.Area_umSq(area), Sums = new double[8] }, false) }.Concat(Objects(ch, includeFailedObjects));
        }

        internal static List<PhaseObject> PhaseObjects(ChannelResult ch, bool includeFailedObjects = false)
        {
            return WithBackground(ch, includeFailedObjects).Select(o => new PhaseObject((int)o.r.Label, o.passed, (float)o.r.Area_umSq, (float)o.r.Eccentricity, 0f, (float)(o.r.Sums[0] / o.r.Area))).ToList();
        }

        internal static PhaseMetrics PhaseMetrics(ChannelResult ch)
        {
            int count = ch.Regions.Count;
            return new PhaseMetrics(count, 1f, Confluence(ch), ch.ProcessedArea_umSq,
                count == 0 ? 0f : (float)ch.Regions.Average(r => r.Eccentricity), 0f,
                count == 0 ? 0f : (float)(ch.Regions.Sum(r => r.Sums[0]) / ch.ObjectPixels));
        }

        internal static List<BasicColorObject> ColorObjects(ChannelResult ch, int channel, bool includeFailedObjects = false)
        {
            return WithBackground(ch, includeFailedObjects).Select(o => new BasicColorObject((int)o.r.Label, o.passed, (float)o.r.CentroidX, (float)o.r.CentroidY, (float)o.r.Area_umSq,
                (float)o.r.Eccentricity, (float)o.r.Integrated_umSq(channel))).ToList();
        }

        /// <summary>The passing objects' integrated intensity in value x µm², as their areas are in µm².</summary>
        internal static double Total(ChannelResult ch, int channel) { return ch.Regions.Sum(r => r.Integrated_umSq(channel)); }

        /// <summary>The passing objects' mean value per pixel.</summary>
        internal static float Mean(ChannelResult ch, int channel) { return ch.ObjectPixels == 0 ? 0f : (float)(ch.Regions.Sum(r => r.Sums[channel]) / ch.ObjectPixels); }

        internal static float MeanEccentricity(ChannelResult ch) { return ch.Regions.Count == 0 ? 0f : (float)ch.Regions.Average(r => r.Eccentricity); }

        /// <summary>The input plane less the background the engine found for it.</summary>
        internal static void BackgroundSubtracted(ObjectSegmenter engine, int channel, IImageData image)
        {
            Plane plane = engine.Input(channel);
            double background = engine.Channel(channel).Background;
            Fill(image, plane.Rows, plane.Cols, (r, c) => (uint)Math.Max(0, plane.Raw(r, c) - background));
        }

        internal static void BackgroundSubtractedPyramid(ObjectSegmenter engine, int channel, ILockingImage16uC1List imgPyramid)
        {
            Plane plane = engine.Input(channel);
            for (uint rows = (uint)plane.Rows, cols = (uint)plane.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage16uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                BackgroundSubtracted(engine, channel, level);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }

        internal static void CopyImage(Plane plane, IImageData image)
        {
            Fill(image, plane.Rows, plane.Cols, (r, c) => (uint)plane.Raw(r, c));
        }

        internal static void ImagePyramid(Plane plane, ILockingImage8uC1List imgPyramid)
        {
            for (uint rows = (uint)plane.Rows, cols = (uint)plane.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage8uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                CopyImage(plane, level);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }
    }
}
