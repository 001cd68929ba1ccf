/*
 * Wraps a native object segmenter for organoid work: process hands the brightfield image and the
 * z-projection to the engine, and each getter then reads what that run left in channel 0 (labels,
 * label pyramid, objects, metrics) or in input plane 0. Every member goes through the Engine
 * property, so the getters return the results of the most recent process call. ReleaseEngine
 * deletes the native engine and clears the handle that all of these calls use.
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
    /// The engine calls: organoids are segmented from the brightfield image; the corrected image is
    /// the brightfield image as the engine received it.
    /// </summary>
    public partial class OrganoidEngineInteropA
    {
        /// <summary>
        /// Resolves the native handle on every access instead of caching a wrapper, so each call
        /// sees the current value of _engine.
        /// </summary>
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void ReleaseEngine()
        {
            NativeEngine.Delete(_engine);
            // Cleared after Delete so the field does not keep the address of the freed engine.
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

        /// <summary>
        /// Reports the runtime's logical processor count; the engine is not asked.
        /// </summary>
        public int GetNumProcs() { return Environment.ProcessorCount; }

        public void SetNumThreads(int nIPPThreads, int nMKLThreads, int nOMPThreads)
        {
            // The three counts are passed on unchecked; GetNumThreads reads them back from the
            // engine in the same order.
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

        public IOrganoidEngine process(IImage8uC1Data brightFieldImage, IImage8uC1Data zMaxImage)
        {
            // The three middle slots are the fluorescence planes, empty here, and the z-projection
            // takes the fifth slot. Returning this lets a caller chain a getter onto the call.
            Engine.Process(ToPlane(brightFieldImage), new Plane(), new Plane(), new Plane(), ToPlane(zMaxImage));
            return this;
        }

        public void getLabeled(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void getLabeledPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        /// <summary>
        /// Reads input plane 0, the image passed first to Process, not a result channel.
        /// </summary>
        public void getBFCorrectedImage(IImage8uC1Data image) { CopyImage(Engine.Input(0), image); }

        public void getBFCorrectedImagePyramid(ILockingImage8uC1List imgPyramid) { ImagePyramid(Engine.Input(0), imgPyramid); }

        public List<SphBfObject> getObjects(bool includeFailedObjects) { return SpheroidResults.BfObjects(Engine.Channel(0), includeFailedObjects); }

        public SphBfMetrics getImageMetrics() { return SpheroidResults.BfMetrics(Engine.Channel(0)); }
    }
}
