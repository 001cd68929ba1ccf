/*
 * Wraps a native object segmenter for adherent sub-population work. The engine may first be
 * trained on phase images through train, and isPhaseTrained and getPhaseModel report the result.
 * process then passes phase, FLR1, FLR2, FLR3 and finally the seed image. Results are read back by
 * position: cells from channel 0, fluorescence backgrounds from channels 1 to 3, and the seed mask
 * from channel 4. All calls go through the Engine property, so getters reflect the last process
 * call. _this_delete frees the native engine and clears the handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.SubPopAnalysis
{
    /// <summary>
    /// The engine calls: adherent cells are segmented from the phase image, their seeds from the
    /// seed image, and measured in the three fluorescence images.
    /// </summary>
    public partial class AdherentSubPopAnalysisEngineInteropA
    {
        /// <summary>
        /// Re-resolves the native object on every access, so each member uses the current _engine.
        /// </summary>
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void _this_delete()
        {
            NativeEngine.Delete(_engine);
            // Nulled after Delete so the field does not keep the freed engine's address.
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        /// <summary>
        /// From the runtime; the engine is not asked.
        /// </summary>
        public int GetNumProcs() { return Environment.ProcessorCount; }

        public void SetNumThreads(int nIPPThreads, int nMKLThreads, int nOMPThreads)
        {
            // Passed through unchecked; GetNumThreads returns the same three counts.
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
        /// The labels pyramid is 32-bit; the phase mask getters below return an 8-bit mask from the
        /// same channel.
        /// </summary>
        public void getSubPopLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        public List<SubPopObject> getSubPopObjects(bool includeFailedObjects) { return SubPopResults.Objects(Engine.Channel(0), includeFailedObjects); }

        /// <summary>
        /// Metrics take the channel's regions and its processed area in square micrometres.
        /// </summary>
        public SubPopMetrics getSubPopMetrics() { return SubPopResults.Metrics(Engine.Channel(0).Regions, Engine.Channel(0).ProcessedArea_umSq); }

        public void getFLR1BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void getFLR1BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// Copied into a new list, so the caller's list is separate from the channel's data.
        /// </summary>
        public List<uint> getFLR1BackgroundSubHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        /// <summary>
        /// True asks for the background grid's row count, false for its column count.
        /// </summary>
        public uint getFLR1BackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getFLR1BackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        public void getFLR2BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void getFLR2BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public List<uint> getFLR2BackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public uint getFLR2BackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getFLR2BackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        public void getFLR3BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(3), image); }

        public void getFLR3BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(3), imgPyramid); }

        public List<uint> getFLR3BackgroundSubHistogram() { return new List<uint>(Engine.Channel(3).BackgroundSubHistogram); }

        public uint getFLR3BackgroundNRows() { return BackgroundGrid(Engine.Channel(3), true); }

        public uint getFLR3BackgroundNCols() { return BackgroundGrid(Engine.Channel(3), false); }

        public IAdherentSubPopAnalysisEngine train(IEnumerable<IImage8uC1Data> imgData)
        {
            // Each image is handed to the engine on its own, in enumeration order; an empty
            // sequence trains nothing and leaves isPhaseTrained as the engine has it.
            foreach (IImage8uC1Data img in imgData)
                Engine.Train(ToPlane(img));
            return this;
        }

        public void terminateTraining()
        {
        }

        public PhaseModel getPhaseModel()
        {
            // The model is read from the engine's current state, so it reflects every image passed
            // to train so far.
            return PhaseModelOf(Engine);
        }

        public bool isPhaseTrained()
        {
            return Engine.IsTrained;
        }

        public IAdherentSubPopAnalysisEngine process(IImage8uC1Data phaseImage, IFlrImageData seedImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image)
        {
            // The seed image goes in the fifth slot, after the three fluorescence planes, so its
            // mask is read from channel 4.
            Engine.Process(ToPlane(phaseImage), ToPlane(FLR1Image), ToPlane(FLR2Image), ToPlane(FLR3Image), ToPlane(seedImage));
            return this;
        }

        public void getPhaseLabels(IImage8uC1Data image)
        {
            // Writes a mask of channel 0 into the 8-bit image, not the 32-bit labels that
            // getSubPopLabelsPyramid gives.
            SubPopResults.Mask(Engine.Channel(0), image);
        }

        public void getPhaseLabelsPyramid(ILockingImage8uC1List imgPyramid)
        {
            SubPopResults.MaskPyramid(Engine.Channel(0), imgPyramid);
        }

        public void getSeedMaskLabels(IImage8uC1Data image)
        {
            // Channel 4 holds the result of the seed image passed fifth to Process.
            SubPopResults.Mask(Engine.Channel(4), image);
        }

        public void getSeedMaskPyramid(ILockingImage8uC1List imgPyramid)
        {
            SubPopResults.MaskPyramid(Engine.Channel(4), imgPyramid);
        }
    }
}
