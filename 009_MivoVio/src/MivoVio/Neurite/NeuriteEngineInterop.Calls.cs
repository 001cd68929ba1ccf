/*
 * Runs a native object segmenter over a phase image and two fluorescence images and turns its
 * per-channel results into neurite and nucleus outputs. Process puts the phase image in channel 0,
 * the colour neurite image in channel 1 and the nucleus image in channel 2. Every getter below
 * reads those channels, so Process must run before any of them. Neurites are not traced by the
 * engine: for each labelled object, the pixel halfway along each horizontal run of one label
 * counts as neurite, and the same test drives both the masks and the length metric.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.Neurite
{
    /// <summary>
    /// The engine calls: cell bodies from the phase and the colour neurite images, nuclei from the
    /// nucleus image; a neurite is the middle line of each object, its length that line's pixel
    /// count.
    /// </summary>
    public partial class NeuriteEngineInterop
    {
        /// <summary>
        /// The segmenter is looked up from m_pEngine on every access rather than cached.
        /// </summary>
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(m_pEngine); } }

        /// <summary>
        /// m_pEngine is cleared after deletion so the handle is not used again.
        /// </summary>
        private unsafe void ReleaseEngine()
        {
            NativeEngine.Delete(m_pEngine);
            m_pEngine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        /// <summary>
        /// Reports the machine's processor count, not a value held by the engine.
        /// </summary>
        public int GetNumProcs() { return Environment.ProcessorCount; }

        /// <summary>
        /// The three counts are stored on the engine, and GetNumThreads reads the same properties
        /// back.
        /// </summary>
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
        /// Each image is converted to a plane and trained on in order. Returning this lets a caller
        /// chain Process after training.
        /// </summary>
        public INtEngine Train(System.Collections.Generic.IEnumerable<IImage8uC1Data> imgData)
        {
            foreach (IImage8uC1Data img in imgData)
                Engine.Train(ToPlane(img));
            return this;
        }

        public bool IsPhaseTrained()
        {
            return Engine.IsTrained;
        }

        public PhaseModel GetPhaseModel()
        {
            return PhaseModelOf(Engine);
        }

        /// <summary>
        /// The argument order fixes the channel numbers used below: phase is 0, colour neurite is 1
        /// and nucleus is 2.
        /// </summary>
        public INtEngine Process(IImage8uC1Data PhaseNeuriteImage, IFlrImageData ColorNeuriteImage, IFlrImageData NucleusImage)
        {
            Engine.Process(ToPlane(PhaseNeuriteImage), ToPlane(ColorNeuriteImage), ToPlane(NucleusImage));
            return this;
        }

        /// <summary>
        /// Phase neurite metrics are always built, while the colour neurite and nucleus metrics are
        /// null when the matching input plane was empty. The nucleus figures pass 2 both as the
        /// channel and as the index to Mean and Total.
        /// </summary>
        public NtMetrics GetMetrics()
        {
            return new NtMetrics(NeuriteMetrics(Engine.Channel(0)), Engine.Input(1).IsEmpty ? null : NeuriteMetrics(Engine.Channel(1)),
                Engine.Input(2).IsEmpty ? null : new NtNucleusMetrics(Confluence(Engine.Channel(2)), MeanEccentricity(Engine.Channel(2)), Mean(Engine.Channel(2), 2),
                    Engine.Channel(2).Regions.Count, Engine.Channel(2).ProcessedArea_umSq, (float)Total(Engine.Channel(2), 2)));
        }

        public void GetPhaseCellLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void GetPhaseCellsLabelsPyramid(ILockingImage32uC1List imgPyramid)
        {
            LabelsPyramid(Engine.Channel(0), imgPyramid);
        }

        public void GetPhaseNeuriteMask(IImage8uC1Data image)
        {
            NeuriteMask(Engine.Channel(0), image);
        }

        public void GetPhaseNeuriteMaskPyramid(ILockingImage8uC1List imgPyramid)
        {
            NeuriteMaskPyramid(Engine.Channel(0), imgPyramid);
        }

        public System.Collections.Generic.List<PhaseObject> GetPhaseCells(bool includeFailedObjects)
        {
            return PhaseObjects(Engine.Channel(0), includeFailedObjects);
        }

        /// <summary>
        /// The colour getters mirror the phase ones on channel 1 and add the background outputs,
        /// which the phase channel does not provide.
        /// </summary>
        public void GetColorCellLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(1), image); }

        public void GetColorCellsLabelsPyramid(ILockingImage32uC1List imgPyramid)
        {
            LabelsPyramid(Engine.Channel(1), imgPyramid);
        }

        public void GetColorNeuriteMask(IImage8uC1Data image)
        {
            NeuriteMask(Engine.Channel(1), image);
        }

        public void GetColorNeuriteMaskPyramid(ILockingImage8uC1List imgPyramid)
        {
            NeuriteMaskPyramid(Engine.Channel(1), imgPyramid);
        }

        public System.Collections.Generic.List<BasicColorObject> GetColorCells(bool includeFailedObjects)
        {
            return ColorObjects(Engine.Channel(1), 1, includeFailedObjects);
        }

        public void getColorNeuriteBackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void getColorNeuriteBackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// The engine's histogram is copied into a new list, so changing the returned list leaves
        /// the engine's data untouched.
        /// </summary>
        public System.Collections.Generic.List<uint> getColorNeuritesBackgroundSubHistogram()
        {
            return new List<uint>(Engine.Channel(1).BackgroundSubHistogram);
        }

        /// <summary>
        /// BackgroundGrid is asked for rows with true and for columns with false.
        /// </summary>
        public uint getColorNeuriteBackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getColorNeuriteBackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        public void GetNucleusLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(2), image); }

        public void GetNucleusLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(2), imgPyramid); }

        public System.Collections.Generic.List<BasicColorObject> GetNuclei(bool includeFailedObjects)
        {
            return ColorObjects(Engine.Channel(2), 2, includeFailedObjects);
        }

        public void getNucleusBackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void getNucleusBackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public System.Collections.Generic.List<uint> getNucleusBackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public uint getNucleusBackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getNucleusBackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        /// <summary>Neurites: the middle pixel of each object's run along every row.</summary>
        private static bool Neurite(ChannelResult ch, int r, int c)
        {
            // Labels are stored row by row, so pixel (r, c) sits at r * Cols + c. Label 0 is
            // background and is never neurite.
            uint label = ch.Labels[r * ch.Cols + c];
            if (label == 0) return false;
            // Walks left and right from c while the label matches, stopping at the image edge, to
            // find the run that holds c. The middle is found with integer division: a run from
            // column 3 to column 8 gives (3 + 8) / 2 = 5, so only column 5 of those six pixels
            // counts. A one-pixel run counts itself.
            int start = c, end = c;
            while (start > 0 && ch.Labels[r * ch.Cols + start - 1] == label) start--;
            while (end < ch.Cols - 1 && ch.Labels[r * ch.Cols + end + 1] == label) end++;
            return c == (start + end) / 2;
        }

        private static void NeuriteMask(ChannelResult ch, IImageData image)
        {
            // Neurite pixels are written as 255 and all others as 0.
            Fill(image, ch.Rows, ch.Cols, (r, c) => Neurite(ch, r, c) ? 255u : 0u);
        }

        private static void NeuriteMaskPyramid(ChannelResult ch, ILockingImage8uC1List imgPyramid)
        {
            // The pyramid gets a single full-size level, which is locked while it is filled and
            // unlocked afterwards.
            ILockingImage8uC1Data level = imgPyramid.AddImage((uint)ch.Rows, (uint)ch.Cols);
            level.Lock();
            NeuriteMask(ch, level);
            level.Unlock();
        }

        private static NtNeuriteMetrics NeuriteMetrics(ChannelResult ch)
        {
            // Length adds one pixel per single-label run in each row and is then converted with
            // the channel's Length_um. For example, an object 6 pixels wide spanning 10 rows adds
            // 10.
            int length = 0;
            for (int r = 0; r < ch.Rows; r++)
                for (int c = 0; c < ch.Cols; c++)
                    if (Neurite(ch, r, c)) length++;
            return new NtNeuriteMetrics(1f, (float)ch.Length_um(length), 0, ch.Regions.Count, ch.ObjectArea_umSq, ch.ProcessedArea_umSq);
        }
    }
}
