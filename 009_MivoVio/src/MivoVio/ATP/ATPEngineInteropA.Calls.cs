/*
 * Connects the ATP analysis interface to the object segmenter that Engine looks up from the
 * _engine pointer on every access. The order of calls is train, then process with the phase, FRET
 * and acceptor images, then the getters, which read the results of the last process call. The
 * phase getters read channel 0, the FRET getters channel 1 and the acceptor getters channel 2. The
 * ATP labels, objects and metrics come from Overlap(12). The ratio image is worked out here pixel
 * by pixel from input planes 1 and 2, which are the second and third images given to process, and
 * is kept only on pixels that Overlap(12) labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.ATP
{
    /// <summary>
    /// The engine calls: phase is segmented for confluence, the FRET and acceptor images for their
    /// backgrounds, and ATP objects are where both are bright; the ratio image is FRET over
    /// acceptor.
    /// </summary>
    public partial class ATPEngineInteropA
    {
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void _this_delete()
        {
            NativeEngine.Delete(_engine);
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        /// <summary>
        /// This reports the machine's logical processor count, not a figure from the engine.
        /// </summary>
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

        public IAtpAnalysisEngine train(IEnumerable<IImage8uC1Data> imgData)
        {
            // Each image trains the same engine in turn. Returning this lets process be chained
            // onto train.
            foreach (IImage8uC1Data img in imgData)
                Engine.Train(ToPlane(img));
            return this;
        }

        public void terminateTraining() { }

        public PhaseModel getPhaseModel() { return PhaseModelOf(Engine); }

        public bool isPhaseTrained() { return Engine.IsTrained; }

        public IAtpAnalysisEngine process(IImage8uC1Data phaseImage, IFlrImageData FretImage, IFlrImageData AcceptorImage)
        {
            Engine.Process(ToPlane(phaseImage), ToPlane(FretImage), ToPlane(AcceptorImage));
            return this;
        }

        public void getPhaseLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void getPhaseLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        public List<PhaseObject> getPhaseObjects(bool includeFailedObjects) { return PhaseObjects(Engine.Channel(0), includeFailedObjects); }

        public PhaseMetrics getPhaseImageMetrics() { return PhaseMetrics(Engine.Channel(0)); }

        public void getFretBackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void getFretBackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        public List<uint> getFretBackgroundSubHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        /// <summary>
        /// Passing true asks BackgroundGrid for the grid's row count and false for its column
        /// count. The acceptor getters use the same pairing.
        /// </summary>
        public uint getFretBackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getFretBackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        public void getAcceptorBackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void getAcceptorBackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public List<uint> getAcceptorBackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public uint getAcceptorBackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getAcceptorBackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        public void getATPLabels(IImage32uC1Data image) { CopyLabels(Engine.Overlap(12), image); }

        public void getATPLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Overlap(12), imgPyramid); }

        /// <summary>
        /// This covers the full size of input plane 1. Pixel values are read with
        /// getATPRatioImageScale and getATPRatioImageBias.
        /// </summary>
        public void getATPRatioImage(IImage16uC1Data image) { Fill(image, Engine.Input(1).Rows, Engine.Input(1).Cols, RatioPixel); }

        public List<uint> getATPRatioImageHistogram()
        {
            uint[] histogram = new uint[256];
            Plane fret = Engine.Input(1);
            for (int r = 0; r < fret.Rows; r++)
                for (int c = 0; c < fret.Cols; c++)
                    if (RatioPixel(r, c) != ushort.MaxValue) histogram[Math.Min(255, RatioPixel(r, c) / 16)]++;
            return new List<uint>(histogram);
        }

        public void getATPRatioImagePyramid(ILockingImage16uC1List imgPyramid)
        {
            Plane fret = Engine.Input(1);
            // Each level halves the rows and columns, rounding up, and is filled from the
            // full-size plane. A 1000x600 plane gives 500x300, then 250x150, and so on. The
            // full-size level is always added, and the loop stops after the first level whose
            // larger side is at most PyramidTopPixels.
            for (uint rows = (uint)fret.Rows, cols = (uint)fret.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage16uC1Data level = imgPyramid.AddImage(rows, cols);
                // Each level is locked only while it is filled.
                level.Lock();
                Fill(level, fret.Rows, fret.Cols, RatioPixel, ushort.MaxValue);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }

        public float getATPRatioImageScale() { return RatioScale; }

        public float getATPRatioImageBias() { return 0f; }

        public List<ATPObject> getATPObjects(bool includeFailedObjects)
        {
            // Objects are read from the same Overlap(12) result as the ATP labels. Integrated_umSq
            // is taken for indices 1 and 2, the numbers of the FRET and acceptor input planes.
            return WithBackground(Engine.Overlap(12), includeFailedObjects).Select(o => new ATPObject((int)o.r.Label, o.passed, (float)o.r.CentroidX, (float)o.r.CentroidY,
                (float)o.r.Area_umSq, (float)o.r.Eccentricity, (float)o.r.Integrated_umSq(1), (float)o.r.Integrated_umSq(2))).ToList();
        }

        public ATPMetrics getATPMetrics()
        {
            ChannelResult ch = Engine.Overlap(12);
            double fret = Total(ch, 1), acceptor = Total(ch, 2);
            // The overall ratio is the FRET total over the acceptor total. It is 0 when the
            // acceptor total is 0, which keeps the division from running.
            return new ATPMetrics(ch.Regions.Count, Confluence(ch), ch.ProcessedArea_umSq, MeanEccentricity(ch),
                Mean(ch, 1), (float)fret, Mean(ch, 2), (float)acceptor, acceptor == 0 ? 0f : (float)(fret / acceptor));
        }

        // The ratio image holds FRET / acceptor on the ATP objects; a pixel value times this scale is the ratio.
        private const float RatioScale = 1f / 1000f;

        // Pixels of no ATP object hold ushort.MaxValue, which the ratio image's tooltip shows as background.
        // The ratio is rounded to the nearest step of the scale (0.001f is a little over 1/1000, so 2.5 / 0.001f is 2499.9998).
        private uint RatioPixel(int r, int c)
        {
            ChannelResult atp = Engine.Overlap(12);
            // Labels are stored row by row, so pixel (r, c) is at index r * Cols + c.
            if (atp.Labels[r * atp.Cols + c] == 0) return ushort.MaxValue;
            double acceptor = Engine.Input(2).Value(r, c);
            // An acceptor value of zero or below gives 0. The cap at 65534 keeps real ratios apart
            // from the background value. For example, FRET 300 over acceptor 400 gives 750, and a
            // ratio of 70 would give 70000, which is capped to 65534.
            return acceptor <= 0 ? 0u : (uint)Math.Min(ushort.MaxValue - 1, Math.Round(Engine.Input(1).Value(r, c) / acceptor / RatioScale));
        }
    }
}
