/*
 * Wraps a native object segmenter for spheroid work. process passes five planes in a fixed order:
 * brightfield, FLR1, FLR2, FLR3, then the z-projection. The getters read each image's results from
 * the channel at that same position, with brightfield in 0 and FLR1 to FLR3 in 1 to 3. Every
 * getter resolves the engine afresh through the Engine property and returns whatever the last
 * process call left there, so process must run before any result is read. ReleaseEngine deletes
 * the native engine and clears the handle that all of these calls depend on.
 */
using System;
using System.Collections.Generic;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.Spheroid
{
    /// <summary>
    /// The engine calls: brightfield (with the z-projection) and up to three fluorescence images go
    /// to the native engine; its regions come back as spheroid objects and metrics.
    /// </summary>
    public partial class SpheroidEngineInteropA
    {
        /// <summary>
        /// Looks up the native object on every access, so a change to _engine takes effect on the
        /// next call.
        /// </summary>
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void ReleaseEngine()
        {
            NativeEngine.Delete(_engine);
            // Nulled straight after Delete so the field does not keep pointing at the freed
            // engine.
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        /// <summary>
        /// Comes from the runtime, not from the engine.
        /// </summary>
        public int GetNumProcs() { return Environment.ProcessorCount; }

        public void SetNumThreads(int nIPPThreads, int nMKLThreads, int nOMPThreads)
        {
            // Passed through unchecked; the engine holds the three thread counts and GetNumThreads
            // reads them back.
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

        public ISpheroidEngine process(IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image)
        {
            // Argument order differs from the parameter order: the z-projection moves to the fifth
            // slot, after the three fluorescence planes, so FLR1 to FLR3 land in channels 1 to 3.
            Engine.Process(ToPlane(brightFieldImage), ToPlane(FLR1Image), ToPlane(FLR2Image), ToPlane(FLR3Image), ToPlane(zStdImage));
            return this;
        }

        public ISpheroidEngine process(IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image, ChipDescriptor chipData)
        {
            // Forwards to the five-image overload, so both overloads give the same engine state.
            return process(brightFieldImage, zStdImage, FLR1Image, FLR2Image, FLR3Image);
        }

        public ISpheroidEngine process(IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IImage8uC1Data zMaxImage)
        {
            // Runs brightfield only: empty planes fill the three fluorescence slots, and zMaxImage
            // takes the fifth slot.
            Engine.Process(ToPlane(brightFieldImage), new Plane(), new Plane(), new Plane(), ToPlane(zMaxImage));
            return this;
        }

        /// <summary>
        /// Builds the pyramid from input plane 0, the brightfield plane as given to Process.
        /// </summary>
        public void getBFCorrectedImagePyramid(ILockingImage8uC1List imgPyramid) { ImagePyramid(Engine.Input(0), imgPyramid); }

        /// <summary>
        /// Brightfield results live in channel 0; every getBf member reads there.
        /// </summary>
        public void getBfLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void getBfLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        public List<SphBfObject> getBfObjects(bool includeFailedObjects) { return SpheroidResults.BfObjects(Engine.Channel(0), includeFailedObjects); }

        public SphBfMetrics getBfImageMetrics() { return SpheroidResults.BfMetrics(Engine.Channel(0)); }

        public void getFlr1Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(1), image); }

        public void getFlr1LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// The channel number 1 is passed along with the channel, so the result is built for FLR1.
        /// </summary>
        public List<BasicColorObject> getFlr1Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(1), 1, includeFailedObjects); }

        public SphColorMetrics getFlr1ImageMetrics() { return SpheroidResults.ColorMetrics(Engine.Channel(1), 1); }

        /// <summary>
        /// The background image is 16-bit, unlike the 32-bit label images.
        /// </summary>
        public void getFlr1BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void getFlr1BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// Copied into a fresh list, so a caller who changes the result leaves the channel's
        /// histogram untouched.
        /// </summary>
        public List<uint> getFLR1BackgroundSubHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        /// <summary>
        /// The flag picks the dimension: true gives the background grid's row count, false its
        /// column count.
        /// </summary>
        public uint getFlr1BackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getFlr1BackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        /// <summary>
        /// FLR2 members mirror the FLR1 ones but read channel 2 and pass 2 as the channel number.
        /// </summary>
        public void getFlr2Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(2), image); }

        public void getFlr2LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(2), imgPyramid); }

        public List<BasicColorObject> getFlr2Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(2), 2, includeFailedObjects); }

        public SphColorMetrics getFlr2ImageMetrics() { return SpheroidResults.ColorMetrics(Engine.Channel(2), 2); }

        public void getFlr2BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void getFlr2BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public List<uint> getFLR2BackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public uint getFlr2BackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getFlr2BackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        /// <summary>
        /// FLR3 members read channel 3 and pass 3, in the same pattern.
        /// </summary>
        public void getFlr3Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(3), image); }

        public void getFlr3LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(3), imgPyramid); }

        public List<BasicColorObject> getFlr3Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(3), 3, includeFailedObjects); }

        public SphColorMetrics getFlr3ImageMetrics() { return SpheroidResults.ColorMetrics(Engine.Channel(3), 3); }

        public void getFlr3BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(3), image); }

        public void getFlr3BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(3), imgPyramid); }

        public List<uint> getFLR3BackgroundSubHistogram() { return new List<uint>(Engine.Channel(3).BackgroundSubHistogram); }

        public uint getFlr3BackgroundNRows() { return BackgroundGrid(Engine.Channel(3), true); }

        public uint getFlr3BackgroundNCols() { return BackgroundGrid(Engine.Channel(3), false); }
    }
}
