/*
 * Runs a native segmenter on a top and a bottom plane and reads the results back for the
 * chemotaxis calls. Each plane is a phase mask plus three fluorescence images. Process passes the
 * top planes first and the bottom planes after. The top results therefore sit in channels 0 to 3
 * and the bottom results in 4 to 7, and every getter reads its channel by that index. Each
 * fluorescence channel gives labels, objects, metrics, a processed image from BackgroundSubtracted
 * and a copy of its background-subtracted histogram.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.ChemoAnalysis
{
    /// <summary>
    /// The engine calls: the phase masks and fluorescence images of the top and the bottom plane
    /// are segmented alike; the processed images are the fluorescence images less their
    /// backgrounds.
    /// </summary>
    public partial class ChemoAnalyzerInteropA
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

        /// <summary>
        /// From the runtime, not the engine.
        /// </summary>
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

        public IChemoAnalyzer Process(IImage8uC1Data poreMask, IImage8uC1Data phaseTopMask, IImage8uC1Data phaseBottomMask, IFlrImageData flr1TopImage, IFlrImageData flr1BottomImage, IFlrImageData flr2TopImage, IFlrImageData flr2BottomImage, IFlrImageData flr3TopImage, IFlrImageData flr3BottomImage)
        {
            // A bottom channel is its top channel plus 4: top FLR2 is channel 2, bottom FLR2 is 2
            // + 4 = 6; changing this order means renumbering every getter.
            Engine.Process(ToPlane(phaseTopMask), ToPlane(flr1TopImage), ToPlane(flr2TopImage), ToPlane(flr3TopImage),
                ToPlane(phaseBottomMask), ToPlane(flr1BottomImage), ToPlane(flr2BottomImage), ToPlane(flr3BottomImage));
            // Returns this so a getter can follow in the same expression.
            return this;
        }

        /// <summary>
        /// Channel 0 is the top phase mask; its objects and metrics come from PhaseObjects and
        /// PhaseMetrics.
        /// </summary>
        public void GetPhaseTopLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void GetPhaseTopLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        public System.Collections.Generic.List<PhaseObject> GetPhaseTopObjects(bool includeFailedObjects) { return PhaseObjects(Engine.Channel(0), includeFailedObjects); }

        public PhaseMetrics GetPhaseTopImageMetrics() { return PhaseMetrics(Engine.Channel(0)); }

        /// <summary>
        /// The bottom phase mask sits in channel 4, four past the top.
        /// </summary>
        public void GetPhaseBottomLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(4), image); }

        public void GetPhaseBottomLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(4), imgPyramid); }

        public System.Collections.Generic.List<PhaseObject> GetPhaseBottomObjects(bool includeFailedObjects) { return PhaseObjects(Engine.Channel(4), includeFailedObjects); }

        public PhaseMetrics GetPhaseBottomImageMetrics() { return PhaseMetrics(Engine.Channel(4)); }

        public void GetFlr1TopLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(1), image); }

        public void GetFlr1TopLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// ColorObjects and ColorMetrics get the channel index again; it must match the channel
        /// read, 1 here and 5 for the bottom FLR1.
        /// </summary>
        public System.Collections.Generic.List<BasicColorObject> GetFlr1TopObjects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(1), 1, includeFailedObjects); }

        public BasicColorMetrics GetFlr1TopImageMetrics() { return ColorMetrics(Engine.Channel(1), 1); }

        /// <summary>
        /// BackgroundSubtracted takes the engine and the channel index rather than the channel
        /// result, and so does its pyramid form.
        /// </summary>
        public void GetFlr1TopProcessedImage(IImage16uC1Data image) { BackgroundSubtracted(Engine, 1, image); }

        public void GetFlr1TopProcessedImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundSubtractedPyramid(Engine, 1, imgPyramid); }

        /// <summary>
        /// A new list copied from the channel's histogram, so the caller owns it; it comes from the
        /// same channel as the processed image.
        /// </summary>
        public System.Collections.Generic.List<uint> getFLR1TopProcessedImageHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        public void GetFlr1BottomLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(5), image); }

        public void GetFlr1BottomLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(5), imgPyramid); }

        /// <summary>
        /// Both the channel read and the index passed along are 5, the bottom FLR1 slot.
        /// </summary>
        public System.Collections.Generic.List<BasicColorObject> GetFlr1BottomObjects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(5), 5, includeFailedObjects); }

        public BasicColorMetrics GetFlr1BottomImageMetrics() { return ColorMetrics(Engine.Channel(5), 5); }

        /// <summary>
        /// Bottom processed images use the bottom index, 5, with the same helper as the top.
        /// </summary>
        public void GetFlr1BottomProcessedImage(IImage16uC1Data image) { BackgroundSubtracted(Engine, 5, image); }

        public void GetFlr1BottomProcessedImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundSubtractedPyramid(Engine, 5, imgPyramid); }

        public System.Collections.Generic.List<uint> getFLR1BottomProcessedImageHistogram() { return new List<uint>(Engine.Channel(5).BackgroundSubHistogram); }

        public void GetFlr2TopLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(2), image); }

        public void GetFlr2TopLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(2), imgPyramid); }

        public System.Collections.Generic.List<BasicColorObject> GetFlr2TopObjects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(2), 2, includeFailedObjects); }

        public BasicColorMetrics GetFlr2TopImageMetrics() { return ColorMetrics(Engine.Channel(2), 2); }

        public void GetFlr2TopProcessedImage(IImage16uC1Data image) { BackgroundSubtracted(Engine, 2, image); }

        public void GetFlr2TopProcessedImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundSubtractedPyramid(Engine, 2, imgPyramid); }

        public System.Collections.Generic.List<uint> getFLR2TopProcessedImageHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        /// <summary>
        /// Bottom FLR2 results are read from channel 6 throughout, including the histogram.
        /// </summary>
        public void GetFlr2BottomLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(6), image); }

        public void GetFlr2BottomLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(6), imgPyramid); }

        public System.Collections.Generic.List<BasicColorObject> GetFlr2BottomObjects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(6), 6, includeFailedObjects); }

        public BasicColorMetrics GetFlr2BottomImageMetrics() { return ColorMetrics(Engine.Channel(6), 6); }

        public void GetFlr2BottomProcessedImage(IImage16uC1Data image) { BackgroundSubtracted(Engine, 6, image); }

        public void GetFlr2BottomProcessedImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundSubtractedPyramid(Engine, 6, imgPyramid); }

        public System.Collections.Generic.List<uint> getFLR2BottomProcessedImageHistogram() { return new List<uint>(Engine.Channel(6).BackgroundSubHistogram); }

        public void GetFlr3TopLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(3), image); }

        public void GetFlr3TopLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(3), imgPyramid); }

        public System.Collections.Generic.List<BasicColorObject> GetFlr3TopObjects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(3), 3, includeFailedObjects); }

        public BasicColorMetrics GetFlr3TopImageMetrics() { return ColorMetrics(Engine.Channel(3), 3); }

        public void GetFlr3TopProcessedImage(IImage16uC1Data image) { BackgroundSubtracted(Engine, 3, image); }

        public void GetFlr3TopProcessedImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundSubtractedPyramid(Engine, 3, imgPyramid); }

        public System.Collections.Generic.List<uint> getFLR3TopProcessedImageHistogram() { return new List<uint>(Engine.Channel(3).BackgroundSubHistogram); }

        /// <summary>
        /// Bottom FLR3 is channel 7, the last of the eight planes Process passes.
        /// </summary>
        public void GetFlr3BottomLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(7), image); }

        public void GetFlr3BottomLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(7), imgPyramid); }

        public System.Collections.Generic.List<BasicColorObject> GetFlr3BottomObjects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(7), 7, includeFailedObjects); }

        public BasicColorMetrics GetFlr3BottomImageMetrics() { return ColorMetrics(Engine.Channel(7), 7); }

        public void GetFlr3BottomProcessedImage(IImage16uC1Data image) { BackgroundSubtracted(Engine, 7, image); }

        public void GetFlr3BottomProcessedImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundSubtractedPyramid(Engine, 7, imgPyramid); }

        /// <summary>
        /// Copied fresh on each call; two calls give two separate lists.
        /// </summary>
        public System.Collections.Generic.List<uint> getFLR3BottomProcessedImageHistogram() { return new List<uint>(Engine.Channel(7).BackgroundSubHistogram); }

        private static BasicColorMetrics ColorMetrics(ChannelResult ch, int channel)
        {
            // Mean and Total are read at the given index, so a bottom channel reports its values
            // at 5 to 7; the eccentricity average comes from MeanEccentricity and the total is
            // narrowed to float.
            return new BasicColorMetrics(ch.Regions.Count, Confluence(ch), ch.ProcessedArea_umSq, MeanEccentricity(ch), Mean(ch, channel), (float)Total(ch, channel));
        }
    }
}
