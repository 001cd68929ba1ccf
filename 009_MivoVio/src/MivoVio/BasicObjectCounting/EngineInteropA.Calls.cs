/*
 * Adapts a native object segmenter to the basic object-counting engine calls. Training feeds each
 * phase image to the engine in turn, and the phase model and trained flag are read back from it.
 * process hands over the phase image and three fluorescence images; every getter then reads the
 * engine's results. Phase results come from channel 0 and the fluorescence images from channels 1
 * to 3. The keys 12, 13, 23 and 123 of Overlap give the combined channels. Labels, backgrounds and
 * objects go through the shared result helpers, while the color and overlap metrics are assembled
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using SolletraLib.BasicObjectCounting;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.BasicObjectCounting
{
    /// <summary>
    /// The engine calls: each hands the images to the native engine and turns its labels, regions and
    /// background into the domain's objects, metrics and images: areas in µm², integrated intensities in
    /// value x µm² (means per pixel), objects outside the definition's filters failed (listed when asked
    /// for) and left out of the metrics.
    /// </summary>
    public partial class EngineInteropA
    {
                /// <summary>
                /// Each engine call resolves the native handle afresh through NativeEngine.Of.
                /// </summary>
                private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void _this_delete()
        {
            // The handle is cleared after Delete so no later call carries the deleted handle.
            NativeEngine.Delete(_engine);
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        /// <summary>
        /// Taken from the runtime, not from the engine.
        /// </summary>
        public int GetNumProcs() { return Environment.ProcessorCount; }

        public void SetNumThreads(int nIPPThreads, int nMKLThreads, int nOMPThreads)
        {
            // Stored on the engine unchecked; GetNumThreads reads back whatever the engine then
            // reports.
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

        public IBaEngine train(IEnumerable<IImage8uC1Data> imgData)
        {
            // Images go to Train one by one in enumeration order; an empty sequence trains nothing
            // and just returns this.
            foreach (IImage8uC1Data img in imgData)
                Engine.Train(ToPlane(img));
            return this;
        }

        public IBaEngine train(IEnumerable<IImage8uC1Data> imgData, IEnumerable<ChipDescriptor> chipData)
        {
            return train(imgData);
        }

        public void terminateTraining() { }

        /// <summary>
        /// Built by PhaseModelOf from the engine's state at the time of the call.
        /// </summary>
        public PhaseModel getPhaseModel() { return PhaseModelOf(Engine); }

        public bool isPhaseTrained() { return Engine.IsTrained; }

        public IBaEngine process(IImage8uC1Data phaseImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image)
        {
            // The four images fill channels 0 to 3 in this order, which the phase and Flr getters
            // below read by index; reordering here means renumbering them.
            Engine.Process(ToPlane(phaseImage), ToPlane(FLR1Image), ToPlane(FLR2Image), ToPlane(FLR3Image));
            return this;
        }

        public IBaEngine process(IImage8uC1Data phaseImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image, ChipDescriptor chipData)
        {
            return process(phaseImage, FLR1Image, FLR2Image, FLR3Image);
        }

        public void getPhaseLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void getPhaseLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        /// <summary>
        /// PhaseObjects and PhaseMetrics both read channel 0 only.
        /// </summary>
        public List<PhaseObject> getPhaseObjects(bool includeFailedObjects) { return PhaseObjects(Engine.Channel(0), includeFailedObjects); }

        public PhaseMetrics getPhaseImageMetrics() { return PhaseMetrics(Engine.Channel(0)); }

        public void getFlr1Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(1), image); }

        public void getFlr1LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// The second argument repeats the channel index, 1 here, and must change with it.
        /// </summary>
        public List<BasicColorObject> getFlr1Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(1), 1, includeFailedObjects); }

        public BasicColorMetrics getFlr1ImageMetrics() { return ColorMetrics(Engine.Channel(1), 1); }

        /// <summary>
        /// The background image comes from the same channel as the labels; BackgroundGrid gives its
        /// grid rows with true and columns with false.
        /// </summary>
        public void getFlr1BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void getFlr1BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        public uint getFlr1BackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getFlr1BackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        public void getFlr2Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(2), image); }

        public void getFlr2LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(2), imgPyramid); }

        public List<BasicColorObject> getFlr2Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(2), 2, includeFailedObjects); }

        public BasicColorMetrics getFlr2ImageMetrics() { return ColorMetrics(Engine.Channel(2), 2); }

        public void getFlr2BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void getFlr2BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public uint getFlr2BackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getFlr2BackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        public void getFlr3Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(3), image); }

        public void getFlr3LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(3), imgPyramid); }

        public List<BasicColorObject> getFlr3Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(3), 3, includeFailedObjects); }

        public BasicColorMetrics getFlr3ImageMetrics() { return ColorMetrics(Engine.Channel(3), 3); }

        public void getFlr3BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(3), image); }

        public void getFlr3BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(3), imgPyramid); }

        public uint getFlr3BackgroundNRows() { return BackgroundGrid(Engine.Channel(3), true); }

        public uint getFlr3BackgroundNCols() { return BackgroundGrid(Engine.Channel(3), false); }

        /// <summary>
        /// A new list is built from the engine's histogram, so the caller gets its own copy.
        /// </summary>
        public List<uint> getFLR1BackgroundSubHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        public List<uint> getFLR2BackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public List<uint> getFlr3BackgroundSubHistogram() { return new List<uint>(Engine.Channel(3).BackgroundSubHistogram); }

        /// <summary>
        /// The Overlap key is the digits of the combined channels as the method name spells them:
        /// 12, 13, 23 or 123.
        /// </summary>
        public void getCrossChannel12Labels(IImage32uC1Data image) { CopyLabels(Engine.Overlap(12), image); }

        public void getCrossChannel12LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Overlap(12), imgPyramid); }

        /// <summary>
        /// Overlap objects use their own builder because each carries all three fluorescence
        /// intensities.
        /// </summary>
        public List<OverlapObject> getCrossChannel12Objects(bool includeFailedObjects) { return OverlapObjects(Engine.Overlap(12), includeFailedObjects); }

        public OverlapMetrics getCrossChannel12ImageMetrics() { return OverlapMetrics(Engine.Overlap(12)); }

        public void getCrossChannel13Labels(IImage32uC1Data image) { CopyLabels(Engine.Overlap(13), image); }

        public void getCrossChannel13LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Overlap(13), imgPyramid); }

        public List<OverlapObject> getCrossChannel13Objects(bool includeFailedObjects) { return OverlapObjects(Engine.Overlap(13), includeFailedObjects); }

        public OverlapMetrics getCrossChannel13ImageMetrics() { return OverlapMetrics(Engine.Overlap(13)); }

        public void getCrossChannel23Labels(IImage32uC1Data image) { CopyLabels(Engine.Overlap(23), image); }

        public void getCrossChannel23LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Overlap(23), imgPyramid); }

        public List<OverlapObject> getCrossChannel23Objects(bool includeFailedObjects) { return OverlapObjects(Engine.Overlap(23), includeFailedObjects); }

        public OverlapMetrics getCrossChannel23ImageMetrics() { return OverlapMetrics(Engine.Overlap(23)); }

        public void getCrossChannel123Labels(IImage32uC1Data image) { CopyLabels(Engine.Overlap(123), image); }

        public void getCrossChannel123LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Overlap(123), imgPyramid); }

        public List<OverlapObject> getCrossChannel123Objects(bool includeFailedObjects) { return OverlapObjects(Engine.Overlap(123), includeFailedObjects); }

        public OverlapMetrics getCrossChannel123ImageMetrics() { return OverlapMetrics(Engine.Overlap(123)); }

        private static BasicColorMetrics ColorMetrics(ChannelResult ch, int channel)
        {
            // Counted once and reused as the guard for the eccentricity average.
            int count = ch.Regions.Count;
            // Average throws on an empty sequence, so no regions give 0; regions with eccentricity
            // 0.2, 0.5 and 0.8 average 0.5. Mean and Total are read at the given channel, and the
            // total is narrowed to float.
            return new BasicColorMetrics(count, Confluence(ch), ch.ProcessedArea_umSq,
                count == 0 ? 0f : (float)ch.Regions.Average(r => r.Eccentricity), Mean(ch, channel), (float)Total(ch, channel));
        }

        private static List<OverlapObject> OverlapObjects(ChannelResult ch, bool includeFailedObjects)
        {
            // Every object carries its centroid, its area and its integrated intensity in each of
            // channels 1 to 3 via Integrated_umSq, whatever overlap it came from; WithBackground
            // chooses the entries and their pass flags.
            return WithBackground(ch, includeFailedObjects).Select(o => new OverlapObject((int)o.r.Label, o.passed, (float)o.r.CentroidX, (float)o.r.CentroidY, (float)o.r.Area_umSq,
                (float)o.r.Integrated_umSq(1), (float)o.r.Integrated_umSq(2), (float)o.r.Integrated_umSq(3))).ToList();
        }

        private static OverlapMetrics OverlapMetrics(ChannelResult ch)
        {
            // Unlike ColorMetrics there is no eccentricity; a mean and a total are reported for
            // each of channels 1, 2 and 3 over the overlap's regions.
            return new OverlapMetrics(ch.Regions.Count, Confluence(ch), ch.ProcessedArea_umSq,
                Mean(ch, 1), (float)Total(ch, 1), Mean(ch, 2), (float)Total(ch, 2), Mean(ch, 3), (float)Total(ch, 3));
        }
    }
}
