/*
 * Runs a native segmenter on a tube image and a nucleus image and reads the results back for the
 * angiogenesis calls. process gives the engine an empty first plane, then the tube and nucleus
 * images. Every later getter reads channel 1 for tubes and channel 2 for nuclei, so it reflects
 * the last process call. Tube lengths come from a row-wise skeleton built here and counted per
 * label. Nuclei are matched to tubes by looking up each nucleus centroid in the tube label image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.Angio
{
    /// <summary>
    /// The engine calls: tubes and nuclei are segmented from their fluorescence images; a tube's
    /// length is its skeleton's pixel count in µm and its nuclei those centred on it; areas in µm².
    /// </summary>
    public partial class EngineInteropA
    {
        /// <summary>
        /// Resolved from the _engine handle on every access, so each call uses whatever handle is
        /// current.
        /// </summary>
        private unsafe ObjectSegmenter Engine { get { return NativeEngine.Of(_engine); } }

        private unsafe void _this_delete()
        {
            NativeEngine.Delete(_engine);
            // Clearing the handle keeps later calls from carrying the deleted handle.
            _engine = null;
        }

        public ushort GetVersion() { return Engine.EngineVersion; }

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

        public IAngEngine process(IFlrImageData tubeImage, IFlrImageData nucleusImage)
        {
            // The empty plane fills the first slot, so the tube image lands in channel 1 and the
            // nucleus image in channel 2, the indices every getter uses.
            Engine.Process(new Plane(), ToPlane(tubeImage), ToPlane(nucleusImage));
            return this;
        }

        public void getTubeLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(1), image); }

        public void getTubeLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(1), imgPyramid); }

        /// <summary>
        /// The skeleton holds a tube's label only at the middle pixel of each row run and 0
        /// everywhere else; Fill writes it at the channel's rows and columns.
        /// </summary>
        public void getSkeletonLabels(IImage32uC1Data image) { ChannelResult ch = Engine.Channel(1); Fill(image, ch.Rows, ch.Cols, Skeleton(ch)); }

        public void getSkeletonLabelsPyramid(ILockingImage32uC1List imgPyramid)
        {
            ChannelResult ch = Engine.Channel(1);
            // Only one level is added, at the channel's full rows by columns, and it is locked
            // only while Fill writes it.
            ILockingImage32uC1Data level = imgPyramid.AddImage((uint)ch.Rows, (uint)ch.Cols);
            level.Lock();
            Fill(level, ch.Rows, ch.Cols, Skeleton(ch));
            level.Unlock();
        }

        public void getTubeBackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(1), image); }

        public void getTubeBackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(1), imgPyramid); }

        public List<uint> getTubeBackgroundSubHistogram() { return new List<uint>(Engine.Channel(1).BackgroundSubHistogram); }

        public uint getTubeBackgroundNRows() { return BackgroundGrid(Engine.Channel(1), true); }

        public uint getTubeBackgroundNCols() { return BackgroundGrid(Engine.Channel(1), false); }

        public List<AngTubeObject> getTubes(bool includeFailedObjects)
        {
            // The mean intensity is Sums[1] over the pixel Area, e.g. 5000 over 250 pixels gives
            // 20; failed objects get a length of 0 and a nucleus count of 0.
            ChannelResult tubes = Engine.Channel(1);
            // Built once here and shared by every object's SkeletonLength scan.
            Func<int, int, uint> skeleton = Skeleton(tubes);
            // The background (object 0) has no skeleton and holds no nuclei.
            return WithBackground(tubes, false).Select(o => new AngTubeObject((int)o.r.Label, o.passed, false, (float)o.r.Area_umSq,
                o.passed ? SkeletonLength(tubes, skeleton, o.r.Label) : 0f, (float)(o.r.Sums[1] / o.r.Area), 0, 1f, o.passed ? NucleiIn(o.r.Label) : 0)).ToList();
        }

        public AngTubeMetrics getTubeMetrics()
        {
            ChannelResult tubes = Engine.Channel(1);
            Func<int, int, uint> skeleton = Skeleton(tubes);
            // Each region's length rescans the whole skeleton, so a 1000 by 1000 image with 50
            // tubes costs 50 million lookups.
            float length = tubes.Regions.Sum(r => SkeletonLength(tubes, skeleton, r.Label));
            return new AngTubeMetrics(tubes.ObjectArea_umSq, 1f, 0, tubes.Regions.Count, length, tubes.ObjectArea_umSq, tubes.ProcessedArea_umSq);
        }

        public void getNucleusLabels(IImage32uC1Data image) { CopyLabels(Engine.Channel(2), image); }

        public void getNucleusLabelsPyramid(ILockingImage32uC1List imgPyramid) { LabelsPyramid(Engine.Channel(2), imgPyramid); }

        public void getNucleusBackgroundImage(IImage16uC1Data image) { FillBackground(Engine.Channel(2), image); }

        public void getNucleusBackgroundImagePyramid(ILockingImage16uC1List imgPyramid) { BackgroundPyramid(Engine.Channel(2), imgPyramid); }

        public List<uint> getNucleusBackgroundSubHistogram() { return new List<uint>(Engine.Channel(2).BackgroundSubHistogram); }

        public uint getNucleusBackgroundNRows() { return BackgroundGrid(Engine.Channel(2), true); }

        public uint getNucleusBackgroundNCols() { return BackgroundGrid(Engine.Channel(2), false); }

        public List<BasicColorObject> getNuclei(bool includeFailedObjects) { return ColorObjects(Engine.Channel(2), 2, includeFailedObjects); }

        public AngNucleusMetrics getNucleusMetrics()
        {
            ChannelResult tubes = Engine.Channel(1);
            Func<int, int, uint> skeleton = Skeleton(tubes);
            // Nuclei on tubes sums NucleiIn over all tube regions, adding 0 when no nucleus image
            // was processed; a nucleus counts at most once because its centroid pixel carries one
            // label.
            return new AngNucleusMetrics(Engine.Channel(2).Regions.Count, tubes.Regions.Sum(r => NucleiIn(r.Label) ?? 0), tubes.Regions.Count,
                tubes.Regions.Sum(r => SkeletonLength(tubes, skeleton, r.Label)), tubes.ObjectArea_umSq, tubes.ProcessedArea_umSq);
        }

        /// <summary>The tube skeleton: the middle pixel of each tube's run along every row.</summary>
        private static Func<int, int, uint> Skeleton(ChannelResult ch)
        {
            uint[] skeleton = new uint[ch.Labels.Length];
            for (int r = 0; r < ch.Rows; r++)
                for (int c = 0; c < ch.Cols; )
                {
                    uint label = ch.Labels[r * ch.Cols + c];
                    int end = c;
                    while (end < ch.Cols && ch.Labels[r * ch.Cols + end] == label) end++;
                    // The middle is rounded down: a run from column 4 to 9 (end 10) marks (4 + 10
                    // - 1) / 2 = 6, and a one-pixel run marks itself; background runs stay 0.
                    if (label != 0) skeleton[r * ch.Cols + (c + end - 1) / 2] = label;
                    c = end;
                }
            return (r, c) => skeleton[r * ch.Cols + c];
        }

        private static float SkeletonLength(ChannelResult ch, Func<int, int, uint> skeleton, uint label)
        {
            int length = 0;
            for (int r = 0; r < ch.Rows; r++)
                for (int c = 0; c < ch.Cols; c++)
                    if (skeleton(r, c) == label) length++;
            // Each row run adds one pixel, so a tube crossing 40 rows as one run per row counts 40
            // before Length_um converts it.
            return (float)ch.Length_um(length);
        }

        /// <summary>Nuclei whose centre lies on the tube; none when no nucleus image was processed.</summary>
        private int? NucleiIn(uint tubeLabel)
        {
            // Returning null rather than 0 keeps a missing nucleus plane apart from a tube with no
            // nuclei.
            if (Engine.Input(2).IsEmpty) return null;
            ChannelResult tubes = Engine.Channel(1);
            // Centroids are rounded to the nearest pixel, halves to even by Math.Round, and looked
            // up in the tube labels: a centroid at x 12.6, y 3.4 reads row 3, column 13.
            return Engine.Channel(2).Regions.Count(n => tubes.Labels[(int)Math.Round(n.CentroidY) * tubes.Cols + (int)Math.Round(n.CentroidX)] == tubeLabel);
        }
    }
}
