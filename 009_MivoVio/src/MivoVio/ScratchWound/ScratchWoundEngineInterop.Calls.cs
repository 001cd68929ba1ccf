/*
 * Finds a scratch wound in phase images with a native object segmenter and measures how cells and
 * up to three fluorescence channels fill it over time. ProcessFirst segments the first scan, takes
 * the largest connected cell-free region as the wound, and records the cell cover inside and
 * outside it. Later scans go through Process, which receives the wound as a mask image plus the
 * two recorded values instead of finding it again. The wound is kept as one flag per pixel in
 * _wound, and the mask, metric and object getters read it together with the latest engine results,
 * so one of the two process calls must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.ScratchWound
{
    /// <summary>
    /// The engine calls: cells from the phase image; the wound is the largest cell-free region of
    /// the first scan, and its relative density runs from the cover in the wound at the first scan
    /// to the cover outside it.
    /// </summary>
    public partial class ScratchWoundEngineInterop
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
        /// Each image is converted to a plane and trained on in order, and returning this allows
        /// chaining.
        /// </summary>
        public ISwEngine Train(IEnumerable<IImage8uC1Data> imgData)
        {
            foreach (IImage8uC1Data img in imgData)
                Engine.Train(ToPlane(img));
            return this;
        }

        public PhaseModel GetPhaseModel()
        {
            return PhaseModelOf(Engine);
        }

        public bool IsTrained()
        {
            return Engine.IsTrained;
        }

        public void GetScratchWoundMask(IImage8uC1Data image)
        {
            // _wound shares channel 0's row-major layout, so pixel (r, c) is at r * Cols + c.
            // Wound pixels become 255 and all others 0.
            Fill(image, Engine.Channel(0).Rows, Engine.Channel(0).Cols, (r, c) => _wound[r * Engine.Channel(0).Cols + c] ? 255u : 0u);
        }

        public void GetScratchWoundMaskPyramid(ILockingImage8uC1List imgPyramid)
        {
            // A single full-size level is added and filled while it is locked.
            ILockingImage8uC1Data level = imgPyramid.AddImage((uint)Engine.Channel(0).Rows, (uint)Engine.Channel(0).Cols);
            level.Lock();
            GetScratchWoundMask(level);
            level.Unlock();
        }

        public ISwEngine ProcessFirst(IImage8uC1Data phaseImage, IFlrImageData color1Image, IFlrImageData color2Image, IFlrImageData color3Image)
        {
            // Channel 0 holds the phase result and channels 1 to 3 the colour images, in argument
            // order.
            Engine.Process(ToPlane(phaseImage), ToPlane(color1Image), ToPlane(color2Image), ToPlane(color3Image));
            ChannelResult phase = Engine.Channel(0);
            // The wound is the largest region free of cells.
            ChannelResult free = Engine.Label(phase.Labels.Select(l => l == 0).ToArray(), phase.Rows, phase.Cols);
            // If no pixel is free of cells there is no region, so wound is null and every _wound
            // flag is false.
            Region wound = free.Regions.OrderByDescending(r => r.Area).FirstOrDefault();
            _wound = free.Labels.Select(l => wound != null && l == wound.Label).ToArray();
            // The bias is the cover inside the wound now and the threshold is the cover outside
            // it. For example, 12 covered pixels out of 120 wound pixels give a bias of 0.1.
            _rwdBias = Density(_wound, true);
            _rwdThreshold = Density(_wound, false);
            return this;
        }

        public float GetRWDThreshold()
        {
            return _rwdThreshold;
        }

        public float GetRWDBias()
        {
            return _rwdBias;
        }

        public ISwEngine Process(IImage8uC1Data phaseImage, IImage8uC1Data initialSWMask, IFlrImageData color1Image, IFlrImageData color2Image, IFlrImageData color3Image, float RWDThresh, float rwdBias)
        {
            // The wound is copied from initialSWMask, with any nonzero pixel counting as wound,
            // and is sized to channel 0's pixel count. The threshold and bias are taken as given
            // rather than measured, so they must come from an earlier scan, such as the values
            // GetRWDThreshold and GetRWDBias return after ProcessFirst.
            Engine.Process(ToPlane(phaseImage), ToPlane(color1Image), ToPlane(color2Image), ToPlane(color3Image));
            Plane initial = ToPlane(initialSWMask);
            _wound = new bool[Engine.Channel(0).Labels.Length];
            for (int r = 0; r < initial.Rows; r++)
                for (int c = 0; c < initial.Cols; c++)
                    _wound[r * initial.Cols + c] = initial.Raw(r, c) != 0;
            _rwdThreshold = RWDThresh;
            _rwdBias = rwdBias;
            return this;
        }

        public void GetPhaseLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(0), image); }

        public void GetPhaseLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(0), imgPyramid); }

        public SwMetrics GetSwMetrics()
        {
            ChannelResult phase = Engine.Channel(0);
            int woundPixels = _wound.Count(w => w);
            // Relative wound density: the cell cover in the wound, from the first scan's (bias) to
            // the cover outside the wound then (threshold), in percent.
            float span = _rwdThreshold - _rwdBias;
            // For a bias of 0.1, a threshold of 0.9 and a current inside cover of 0.5, rwd is 100
            // * 0.4 / 0.8 = 50. Equal bias and threshold give 0.
            float rwd = span == 0 ? 0f : 100f * (Density(_wound, true) - _rwdBias) / span;
            // Wound width is the wound pixel count divided by the row count and converted with
            // Length_um, so 2000 pixels over 100 rows is 20 pixels wide. An image with no rows
            // gives 0, and the colour metrics follow for channels 1 to 3.
            return new SwMetrics(new SwPhaseMetrics(1f, phase.Rows == 0 ? 0f : (float)phase.Length_um((double)woundPixels / phase.Rows), Confluence(phase), rwd, phase.Regions.Count),
                WoundColor(1), WoundColor(2), WoundColor(3));
        }

        public List<PhaseObject> GetPhaseObjects(bool includeFailedObjects)
        {
            return PhaseObjects(Engine.Channel(0), includeFailedObjects);
        }

        public List<PhaseObject> GetScratchWoundObjects(bool includeFailedObjects)
        {
            ChannelResult phase = Engine.Channel(0);
            // The wound flags are labelled into regions and returned as phase objects.
            return PhaseObjects(Engine.Label(_wound, phase.Rows, phase.Cols));
        }

        public void GetColor1Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(1), image); }

        public void GetColor1LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// Each colour channel's getters use that channel number both for the result and for the
        /// ColorObjects index.
        /// </summary>
        public List<BasicColorObject> GetColor1Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(1), 1, includeFailedObjects); }

        public void GetColor1BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void GetColor1BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// The histogram is copied into a new list, so the caller cannot change the engine's data.
        /// </summary>
        public List<uint> getColor1BackgroundSubHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        public uint getColor1BackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getColor1BackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        public void GetColor2Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(2), image); }

        public void GetColor2LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(2), imgPyramid); }

        public List<BasicColorObject> GetColor2Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(2), 2, includeFailedObjects); }

        public void GetColor2BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void GetColor2BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public List<uint> getColor2BackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public uint getColor2BackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getColor2BackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        public void GetColor3Labels(IImage32uC1Data image) { CopyLabels(Engine.Channel(3), image); }

        public void GetColor3LabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(3), imgPyramid); }

        public List<BasicColorObject> GetColor3Objects(bool includeFailedObjects) { return ColorObjects(Engine.Channel(3), 3, includeFailedObjects); }

        public void GetColor3BackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(3), image); }

        public void GetColor3BackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(3), imgPyramid); }

        public List<uint> getColor3BackgroundSubHistogram() { return new List<uint>(Engine.Channel(3).BackgroundSubHistogram); }

        public uint getColor3BackgroundNRows() { return BackgroundGrid(Engine.Channel(3), true); }

        public uint getColor3BackgroundNCols() { return BackgroundGrid(Engine.Channel(3), false); }

        /// <summary>The fraction of the pixels inside (or outside) the wound that cells cover.</summary>
        private float Density(bool[] wound, bool inside)
        {
            // Walks every pixel of channel 0, counting those on the chosen side of the wound and,
            // among them, those with a cell label. An empty side gives 0.
            uint[] labels = Engine.Channel(0).Labels;
            int area = 0, covered = 0;
            for (int p = 0; p < labels.Length; p++)
                if (wound[p] == inside)
                {
                    area++;
                    if (labels[p] != 0) covered++;
                }
            return area == 0 ? 0f : (float)covered / area;
        }

        private ISwColorMetrics WoundColor(int channel)
        {
            // A colour channel whose input plane was empty yields null.
            if (Engine.Input(channel).IsEmpty) return null;
            ChannelResult ch = Engine.Channel(channel);
            // An object counts as in the wound when its centroid, rounded to the nearest pixel,
            // falls on a wound pixel.
            List<Region> inWound = ch.Regions.Where(r => _wound[(int)Math.Round(r.CentroidY) * ch.Cols + (int)Math.Round(r.CentroidX)]).ToList();
            int woundPixels = _wound.Count(w => w);
            // Area percent is the summed pixel area of those objects divided by the wound's
            // pixels, or 0 when there is no wound. For example, 30 object pixels in a 600-pixel
            // wound give 5.
            return new SwColorMetrics(inWound.Count, ch.Regions.Count, woundPixels == 0 ? 0f : 100f * inWound.Sum(r => r.Area) / woundPixels,
                (float)inWound.Sum(r => r.Area_umSq), ch.ObjectArea_umSq);
        }

        /// <summary>
        /// Starts empty, and ProcessFirst or Process replaces it with one flag per pixel.
        /// </summary>
        private bool[] _wound = new bool[0];
        /// <summary>
        /// ProcessFirst sets both values from measured cover, while Process takes them from its
        /// arguments.
        /// </summary>
        private float _rwdThreshold, _rwdBias;
    }
}
