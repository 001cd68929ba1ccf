/*
 * Runs a native segmenter on one plane and reads the results back for the top-plane chemotaxis
 * calls. The plane is a phase image plus three fluorescence images. train feeds images to the
 * engine one at a time before process, and the phase model and trained flag are read back from the
 * engine. process passes the four images as channels 0 to 3, which every getter reads by index.
 * Labels, objects, metrics, background images and histograms come from the shared result helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.ChemoAnalysis
{
    /// <summary>
    /// The engine calls: the phase and fluorescence images of the top plane are segmented; training
    /// learns the phase brightness from the training images.
    /// </summary>
    public partial class ChemoTopAnalyzerInteropA
    {
        /// <summary>
        /// Resolves the native handle on every access.
        /// </summary>
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void _this_delete()
        {
            NativeEngine.Delete(_engine);
            // Cleared after Delete so no later call carries the deleted handle.
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        public int GetNumProcs() { return Environment.ProcessorCount; }

        public void SetNumThreads(int nIPPThreads, int nMKLThreads, int nOMPThreads)
        {
            // Stored on the engine as given, with no check here.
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

        public IChemoTopAnalyzer train(System.Collections.Generic.IEnumerable<IImage8uC1Data> poreMasks, System.Collections.Generic.IEnumerable<IImage8uC1Data> imgData)
        {
            // Each image in imgData goes to Train in enumeration order; an empty sequence trains
            // nothing.
            foreach (IImage8uC1Data img in imgData)
                Engine.Train(ToPlane(img));
            return this;
        }

        public void terminateTraining()
        {
        }

        public PhaseModel getPhaseModel()
        {
            // Built by PhaseModelOf from the engine's state at the time of the call.
            return PhaseModelOf(Engine);
        }

        public bool isPhaseTrained()
        {
            // Reports the engine's own flag; nothing here sets or clears it.
            return Engine.IsTrained;
        }

        public IChemoTopAnalyzer process(IImage8uC1Data poreMask, IImage8uC1Data phaseImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image)
        {
            // The phase image goes first as channel 0, and FLR1 to FLR3 follow as 1 to 3; every
            // getter below reads those indices.
            Engine.Process(ToPlane(phaseImage), ToPlane(FLR1Image), ToPlane(FLR2Image), ToPlane(FLR3Image));
            return this;
        }

        public void getPhaseLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void GetPhaseLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        /// <summary>
        /// Phase objects and metrics both come from channel 0.
        /// </summary>
        public System.Collections.Generic.List<PhaseObject> getPhaseObjects(bool includeFailedObjects) { return PhaseObjects(Engine.Channel(0), includeFailedObjects); }

        public PhaseMetrics getPhaseImageMetrics() { return PhaseMetrics(Engine.Channel(0)); }

        public void getFlr1Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(1), image); }

        public void GetFlr1LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// The channel index is passed again to ColorObjects and must match the channel read.
        /// </summary>
        public System.Collections.Generic.List<BasicColorObject> getFlr1Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(1), 1, includeFailedObjects); }

        public BasicColorMetrics getFlr1ImageMetrics() { return ColorMetrics(Engine.Channel(1), 1); }

        /// <summary>
        /// The background image and its grid size come from the same channel as the labels;
        /// BackgroundGrid gives rows with true and columns with false.
        /// </summary>
        public void getFlr1BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void getFlr1BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// A new list copied from the channel's histogram, so the caller owns it.
        /// </summary>
        public System.Collections.Generic.List<uint> getFLR1BackgroundSubHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        public uint getFlr1BackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getFlr1BackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        public void getFlr2Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(2), image); }

        public void GetFlr2LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(2), imgPyramid); }

        public System.Collections.Generic.List<BasicColorObject> getFlr2Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(2), 2, includeFailedObjects); }

        public BasicColorMetrics getFlr2ImageMetrics() { return ColorMetrics(Engine.Channel(2), 2); }

        public void getFlr2BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void getFlr2BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public System.Collections.Generic.List<uint> getFLR2BackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public uint getFlr2BackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getFlr2BackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        /// <summary>
        /// FLR3 is channel 3, the last one process fills.
        /// </summary>
        public void getFlr3Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(3), image); }

        public void GetFlr3LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(3), imgPyramid); }

        public System.Collections.Generic.List<BasicColorObject> getFlr3Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(3), 3, includeFailedObjects); }

        public BasicColorMetrics getFlr3ImageMetrics() { return ColorMetrics(Engine.Channel(3), 3); }

        public void getFlr3BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(3), image); }

        public void getFlr3BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(3), imgPyramid); }

        public System.Collections.Generic.List<uint> getFLR3BackgroundSubHistogram() { return new List<uint>(Engine.Channel(3).BackgroundSubHistogram); }

        public uint getFlr3BackgroundNRows() { return BackgroundGrid(Engine.Channel(3), true); }

        public uint getFlr3BackgroundNCols() { return BackgroundGrid(Engine.Channel(3), false); }

        private static BasicColorMetrics ColorMetrics(ChannelResult ch, int channel)
        {
            // Mean and Total are read at the given index, and the total is narrowed to float; the
            // eccentricity average comes from MeanEccentricity.
            return new BasicColorMetrics(ch.Regions.Count, Confluence(ch), ch.ProcessedArea_umSq, MeanEccentricity(ch), Mean(ch, channel), (float)Total(ch, channel));
        }
    }
}
