/*
 * Builds each analysis job type's task processor through TaskProcessorFactory in job mode, feeds
 * it synthetic images from a mocked image service, and checks the objects, areas, metrics, masks
 * and pyramid levels of its results. Images are 48 x 48 pixels, or 1408 for the pyramid tests, at
 * 1.24 µm per pixel, with bright squares of 6, 8 and 10 pixels on the diagonal. Phase and
 * brightfield images hold the first two squares, fluorescence images all three, which is why phase
 * results check SquareAreas.Take(2) and colour results all of SquareAreas. The helpers are used in
 * a fixed order: Services mocks the device, Cube and StackSet build a definition's stack set,
 * Colors builds a loading context the colour images of one task share, and Processor configures a
 * processor before Process runs. The ATP tests also put a DvEngine over the ratio image to check
 * its tooltips and its autoscale range.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Moq;
using IFilteredObject = VelveVo.Processing.IFilteredObject;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Client.Models.Domain;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Planes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    /// <summary>
    /// Each job type's task processor, made by the client's factory as a job or a preview makes it,
    /// processes a task on images served as the device serves them: dark phase backgrounds and dim
    /// fluorescence backgrounds with bright square objects.
    /// </summary>
    public class AnalysisTaskProcessorTests
    {
        /// <summary>
        /// Three squares need the image to reach 10 + 12 * 2 = 34 pixels (see Row), which 48 covers
        /// with room for background around them.
        /// </summary>
        private const int Size = 48;
        /// <summary>
        /// Every area and length the tests expect converts pixels with this 1.24 µm per pixel: an
        /// area is pixels times 1.5376, a length pixels times 1.24.
        /// </summary>
        private static readonly ImageSize ImageSize = new ImageSize(Size, Size, 1.24f);
        /// <summary>
        /// Every served image, task and payload uses this one stack identifier, so all requests
        /// resolve to the same mocked images.
        /// </summary>
        private static readonly ScanVesselImageStackIdentifier Id = new ScanVesselImageStackIdentifier(12, new ScanDateTime(2026, 12, 13, 10, 30), new Swell(0, 1), new SwellSite(0));
        private static readonly User User = new User(new UserState { ID = 3, UserName = "ann" });
        private static readonly RetrySpec Retry = new RetrySpec(1, 0);
        // The squares' areas in µm² (36, 64 and 100 pixels at the images' 1.24 microns per pixel), to two decimals.
        private static readonly double[] SquareAreas = { 55.35, 98.41, 153.76 };

        // Object 0, where a list has it, is the background.
        private static IEnumerable<double> Areas<T>(IEnumerable<T> objects, Func<T, float> area) where T : IFilteredObject
        {
            // Drops index 0, rounds each area to two decimals and sorts ascending, so the result
            // lines up with SquareAreas; for example the 64-pixel square's 64 * 1.5376 = 98.4064
            // µm² becomes 98.41.
            return objects.Where(o => o.Index != 0).Select(o => Math.Round(area(o), 2)).OrderBy(a => a);
        }

        /// <summary>An image with n bright squares of 6 x 6, 8 x 8 and 10 x 10 pixels on the diagonal over a background of 10.</summary>
        private static byte[] Squares(int n, bool sixteenBit, int size = Size)
        {
            // 8-bit images carry Row's raw 10 and 200; 16-bit images multiply them by 20, giving
            // 200 and 4000.
            if (!sixteenBit)
                using (var image = new Fi8Gray(size, size))
                {
                    for (int y = 0; y < size; y++)
                        Marshal.Copy(Row(y, n, size).Select(v => (byte)v).ToArray(), 0, image.Scan0 + y * image.Stride, size);
                    // The TIFF bytes are what the mocked services return as payloads, so the
                    // processors decode real TIFF files.
                    return image.SaveToMemory(SaveFormat8BitGray.Gray8Tiff, false);
                }
            using (var image = new Fi16Gray(size, size))
            {
                for (int y = 0; y < size; y++)
                    Marshal.Copy(Row(y, n, size).Select(v => (short)(v * 20)).ToArray(), 0, image.Scan0 + y * image.Stride, size);
                return image.SaveToMemory(SaveFormat16BitGray.Gray16Tiff, false);
            }
        }

        private static IEnumerable<int> Row(int y, int n, int size)
        {
            // Pixel (x, y) is in square k when both coordinates lie in [4 + 10k, 10 + 12k): k = 0
            // gives 4 to 9 (6 pixels), k = 1 gives 14 to 21 (8), k = 2 gives 24 to 33 (10), so the
            // areas are 36, 64 and 100 pixels. Inside a square the value is 200, elsewhere 10.
            return Enumerable.Range(0, size).Select(x => Enumerable.Range(0, n).Any(k => x >= 4 + 10 * k && x < 10 + 12 * k && y >= 4 + 10 * k && y < 10 + 12 * k) ? 200 : 10);
        }

        /// <summary>The device's image services: phase and brightfield images hold 2 squares, fluorescence images 3.</summary>
        private static IScanVesselImageServices Services(int size = Size)
        {
            // Built once per Services call and shared by every payload it serves.
            var optics = new ScanOpticsConfig(1, new Objective(2, new SnSizeF(1.2f, 0.9f), "10x", ObjectiveMagnificationCode.x10, 10f, 1, true), Cube(), new SnDateTime(DateTime.UtcNow));
            var services = new Mock<IScanVesselImageServices>();
            // Any stack image request gets a payload whose format follows the requested type: a
            // ColorImageType gets a 16-bit TIFF with three squares, every other type an 8-bit TIFF
            // with two.
            services.Setup(s => s.GetScanVesselImagePayload(It.IsAny<IScanVesselImageStackIdentifier>(), It.IsAny<ScanVesselImageType>(), It.IsAny<IReadOnlyRetrySpec>(), It.IsAny<ProcDefImageUseConfig>()))
                .Returns((IScanVesselImageStackIdentifier i, ScanVesselImageType t, IReadOnlyRetrySpec r, ProcDefImageUseConfig u) =>
                {
                    bool flr = t is ColorImageType;
                    // The declared file type, TiffGray16 or TiffGray8, matches what Squares
                    // encodes for the same flr flag, and the declared image size matches the
                    // served bytes at any size.
                    return new ScanVesselImagePayload(optics, new ScanVesselImageInfo(new ImageSize(size, size, 1.24f), flr ? ImageFileTypeCode.TiffGray16 : ImageFileTypeCode.TiffGray8, 1, 12, Id.ScanDateTime, Id.Swell, Id.SwellSite,
                        new SnDateTime(new DateTime(2026, 12, 13, 0, 0, 0, DateTimeKind.Utc)), t.TypeCode, flr ? 1f : (float?)null, flr ? 0f : (float?)null, null, null), "", Squares(flr ? 3 : 2, flr, size));
                });
            // The chemotaxis initial masks are 8-bit and always 48 pixels: the top plane's holds
            // two squares, the bottom plane's only the first.
            services.Setup(s => s.GetChemoPhaseTopInitialMaskPayload(It.IsAny<ScanVesselImageStackIdentifier>(), It.IsAny<ImageFileTypeCode>(), It.IsAny<ProcDefImageUseConfig>()))
                .Returns(() => Squares(2, false));
            services.Setup(s => s.GetChemoPhaseBottomInitialMaskPayload(It.IsAny<ScanVesselImageStackIdentifier>(), It.IsAny<ImageFileTypeCode>(), It.IsAny<ProcDefImageUseConfig>()))
                .Returns(() => Squares(1, false));
            // The SSA movie is 8-bit and its colour range mask 16-bit, each with all three
            // squares.
            services.Setup(s => s.GetSsaMovieImagePayload(It.IsAny<ScanVesselImageStackIdentifier>(), It.IsAny<ImageFileTypeCode>(), It.IsAny<IReadOnlyRetrySpec>(), It.IsAny<ColorChannelType>(), It.IsAny<ProcDefImageUseConfig>()))
                .Returns(() => Squares(3, false));
            services.Setup(s => s.GetSsaColorRangeInitialMaskPayload(It.IsAny<ScanVesselImageStackIdentifier>(), It.IsAny<ImageFileTypeCode>(), It.IsAny<IReadOnlyRetrySpec>(), It.IsAny<string>(), It.IsAny<ProcDefImageUseConfig>()))
                .Returns(() => Squares(3, true));
            // The adherent seed image is 16-bit with two squares.
            services.Setup(s => s.GetAdherentSubPopSeedPayload(It.IsAny<ScanVesselImageStackIdentifier>(), It.IsAny<ProcDefImageUseConfig>())).Returns(() => Squares(2, true));
            // The unmix engine and the 16-bit loader come from the real FactoryFactory, so those
            // steps run real code under the mock.
            services.Setup(s => s.CreateUnmixEngine()).Returns(() => new FactoryFactory().CreateUnmixEngine());
            services.Setup(s => s.CreateFi16GrayByteLoadFlipr(It.IsAny<byte[]>())).Returns((byte[] b) => new FactoryFactory().CreateFi16GrayByteLoadFlipr(b));
            // Any member not set up above returns the mock's default value (null for reference
            // types), as Moq's default loose behaviour gives.
            return services.Object;
        }

        private static Cube Cube()
        {
            // Colour 1 is green on channel C1 and colour 2 red on C2; tests pick them through
            // cube.Colors when a definition names its channels.
            var colors = new CubeColorStateSet
            {
                Color1 = new CubeColorState(1, "Green", "nm", 520, Color.Green, 100, 1000, 300, ColorChannelTypeCode.C1, new List<CubeAcquisitionTypeColorExclusionState>()),
                Color2 = new CubeColorState(2, "Red", "nm", 620, Color.Red, 100, 1000, 300, ColorChannelTypeCode.C2, new List<CubeAcquisitionTypeColorExclusionState>()),
            };
            return new CubeState(2, "Green/Red", colors).ToCube();
        }

        /// <summary>
        /// phase, color1 and color2 switch the stack set's channels on; the third colour is always
        /// off, and the stack and pyramid-level lists start empty.
        /// </summary>
        private static ProcDefImageStackSet StackSet(JobTypeCode jobType, bool phase, bool color1, bool color2 = false)
        {
            return new ProcDefImageStackSet(0, Cube(), ObjectiveMagnificationCode.x10.ToObjectiveMagnification(), jobType.ToJobType(), "",
                new ImageChannelOnSet(new ImageChannelColorOnSet(color1, color2, false), new ImageChannelOn(phase)),
                User, false, new List<ProcDefImageStack>(), new List<ImagePyramidLevel>(), ImageSize);
        }

        private static ColorImageSetLoadingContext Colors(IScanVesselImageServices services)
        {
            // A context covering both colour single-plane types, with no unmix pairs, for a
            // standard acquisition; a task's Color1 and Color2 images are built on one shared
            // context.
            return new ColorImageSetLoadingContext(services, new ColorImageType[] { new Color1SinglePlaneImageType(), new Color2SinglePlaneImageType() }, new VesselUnmixPair[0],
                AcquisitionTypeCode.Standard.ToAcquisitionType(), Id, Retry);
        }

        private static Color1SinglePlaneImage Color1(IScanVesselImageServices services, ColorImageSetLoadingContext context = null)
        {
            // Without a context a fresh one is made, which suits the tests that use colour 1 only.
            return new Color1SinglePlaneImage(services, context ?? Colors(services), Id, "Green", Retry);
        }

        private static Color2SinglePlaneImage Color2(IScanVesselImageServices services, ColorImageSetLoadingContext context)
        {
            return new Color2SinglePlaneImage(services, context, Id, "Red", Retry);
        }

        private static ITaskProcessor Processor(JobTypeCode jobType, TaskProcessorConfig config)
        {
            // Configure runs here, before the processor is returned, so every Process call in the
            // tests sees its config.
            var processor = new TaskProcessorFactory().CreateTaskProcessor(jobType.ToJobType(), new JobTaskProcessorMode());
            processor.Configure(config);
            return processor;
        }

        /// <summary>An ATP task on FRET and acceptor images of size x size, processed as a job's processor does.</summary>
        private static AtpTask ProcessedAtpTask(int size = Size)
        {
            // size sets both the served images and the config's image size, so the 1408-pixel
            // tests process full-size scans end to end.
            var services = Services(size);
            // Phase and both colours are on, for the phase, FRET and acceptor images the task
            // takes.
            var procDef = new AtpProcDef(StackSet(JobTypeCode.Atp, true, true, true), "ATP", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new AtpTaskProcessorConfig(new JobVersion(3, "3"), procDef, new ImageSize(size, size, 1.24f), channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            // The two colour images share one loading context, as a job's colour images do.
            var colors = Colors(services);
            var task = new AtpTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), Color1(services, colors), Color2(services, colors), false);
            // The processor is disposed once Process returns; the task keeps its result and is
            // returned for the caller to dispose.
            using (var processor = Processor(JobTypeCode.Atp, config))
                processor.Process(task, new JobImageTagsSpec(), null);
            return task;
        }

        [Fact]
        public void A_basic_analyzer_task_counts_the_phase_and_fluorescence_objects_of_its_images_in_square_microns()
        {
            var services = Services();
            var procDef = new BaProcDef(StackSet(JobTypeCode.BasicAnalyzer, true, true), "Count", User, BuildTypeCode.Standard3Colors.ToBuildType(),
                new List<OverlapChannelType>());
            // 80 µm² is 52 pixels at 1.24 µm per pixel: the 36-pixel square fails, the 64-pixel one passes.
            procDef.EngineDef.ColorEngDefs.Color1.ObjectFilters.MinArea = 80f;
            // One channel config instance is passed for both channel arguments.
            var channel = new ColorSegmentChannelConfig(null);
            var config = new BaTaskProcessorConfig(new JobVersion(3, "3"), procDef, false, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.BasicAnalyzer, config))
            using (var task = new BaTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), Color1(services), null, null, false))
            {
                // Process's third argument is null throughout these tests.
                processor.Process(task, new JobImageTagsSpec(), null);

                // The status description is the failure message, so a failed task reports why it
                // failed rather than only false.
                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                // Phase finds both 8-bit squares, 55.35 and 98.41 µm².
                Assert.Equal(2, task.Result.ChannelTaskResults.Phase.Metrics.Count);
                Assert.Equal(SquareAreas.Take(2), Areas(task.Result.ChannelTaskResults.Phase.Objects, o => o.Area));
                // The processed area is the whole image: 48 * 48 * 1.5376 = 3542.6304 µm²,
                // compared to one decimal.
                Assert.Equal(Size * Size * 1.24 * 1.24, task.Result.ChannelTaskResults.Phase.Metrics.ProcessedArea, 1);
                var color1 = task.Result.ChannelTaskResults.Color1;
                Assert.Equal(2, color1.Metrics.Count);
                // The colour image holds all three squares, and MinArea 80 drops the 55.35 µm²
                // one, leaving 98.41 and 153.76.
                Assert.Equal(SquareAreas.Skip(1), Areas(color1.Objects, o => o.Area));
                // Objects still lists index 0, the background, beside labels 1 and 2.
                Assert.Equal(new[] { 0, 1, 2 }, color1.Objects.Select(o => o.Index).OrderBy(i => i));
                // The first entry in Labels is at full size, 48 pixels wide.
                Assert.Equal(Size, color1.Labels.First().Width);
            }
        }

        [Fact]
        public void A_first_scratch_wound_task_finds_the_wound_and_its_density_reference()
        {
            var services = Services();
            var procDef = new SwProcDef(StackSet(JobTypeCode.ScratchWound, true, true), "Wound", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new SwTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.ScratchWound, config))
            using (var task = new SwTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), Color1(services), null, null, null, false))
            {
                // A single task with phase and colour 1 only; the other image slots are null.
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                var phase = task.Result.ChannelTaskResults.Phase;
                // Phase finds the two squares of its 8-bit image.
                Assert.Equal(SquareAreas.Take(2), Areas(phase.Objects, o => o.Area));
                Assert.Single(phase.ScratchWoundObjects, o => o.Passed);
                Assert.True(phase.InitialMaskValues.RelativeWoundDensityThreshold > phase.InitialMaskValues.RelativeWoundDensityBias);
                // Colour 1 is segmented as well and finds all three squares.
                Assert.Equal(3, task.Result.ChannelTaskResults.Color1.Objects.Count(o => o.Index != 0));
            }
        }

        [Fact]
        public void A_neurotrack_task_finds_phase_cells_with_their_neurite_mask_and_fluorescent_nuclei()
        {
            var services = Services();
            var cube = Cube();
            var stackSet = StackSet(JobTypeCode.NeuroTrack, true, true);
            var procDef = new NtProcDef(stackSet, "Neurons", User, new NtChannelSelections(true, false, null, true, cube.Colors.Color1, cube),
                BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new NtTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.NeuroTrack, config))
            using (var task = new NtTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), null, null, Color1(services), null, false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                // Two phase cells, one per 8-bit square.
                Assert.Equal(2, task.Result.ChannelTaskResults.PhaseNeurite.Objects.Count(o => o.Index != 0));
                Assert.Single(task.Result.ChannelTaskResults.PhaseNeurite.MaskImages);
                // All three squares come out as nuclei, so the nucleus channel reads the 16-bit
                // colour image.
                Assert.Equal(SquareAreas, Areas(task.Result.ChannelTaskResults.Nucleus.Objects, o => o.Area));
            }
        }

        [Fact]
        public void An_atp_task_finds_the_objects_where_fret_and_acceptor_images_meet_with_their_ratio_image()
        {
            using (var task = ProcessedAtpTask())
            {

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                // Phase finds two objects and colour all three, so the colour result follows the
                // colour images, not the phase image.
                Assert.Equal(2, task.Result.ChannelTaskResults.Phase.Objects.Count(o => o.Index != 0));
                Assert.Equal(SquareAreas, Areas(task.Result.ChannelTaskResults.Color.Objects, o => o.Area));
                // The ratio image, as the Deep View reads it and as JobStore.SaveTaskResult hands it to the device to save.
                Assert.Equal(Size, task.Result.ChannelTaskResults.Color.PreProcessedImages.First().Width);
                // ToTaskResultState must carry the ratio image's bytes in PreProc, or the saved
                // result would have no ratio image.
                Assert.NotEmpty(((AtpTaskResultState)task.Result.ToTaskResultState()).ChannelTaskResults.Color.PreProc);
            }
        }

        // The Deep View reads a job's images at the vessel's levels, a 1408-pixel scan's down to 88 pixels; the ATP mask and
        // ratio image stopped at 176, so the smallest overview read the TIFF's 1 x 1 tag page there and drew the wells black,
        // and a level that took every 16th pixel lost the objects between them.
        [Fact]
        public void An_atp_tasks_mask_and_ratio_image_have_the_pyramid_levels_of_its_scans()
        {
            // 1408 is 88 * 16, so halving four times gives the five levels 1408, 704, 352, 176 and
            // 88.
            using (var task = ProcessedAtpTask(1408))
            {

                var levels = new[] { 1408, 704, 352, 176, 88 };
                // The mask and the ratio image must both have all five levels, down to 88.
                Assert.Equal(levels, task.Result.ChannelTaskResults.Color.Labels.Select(l => l.Width));
                Assert.Equal(levels, task.Result.ChannelTaskResults.Color.PreProcessedImages.Select(i => i.Width));
                // Each 16 x 16 block that holds an object keeps it at the last level, though most lie between its sample points.
                Func<Fi32Labeled, IEnumerable<Point>> marked = l => Enumerable.Range(0, l.Width * l.Height).Select(p => new Point(p % l.Width, p / l.Width)).Where(p => l.GetPixel(p) != 0);
                var labels = task.Result.ChannelTaskResults.Color.Labels;
                // Each full-size marked pixel is mapped to its 16 x 16 block and the blocks are
                // sorted row by row (Y * 88 + X, 88 being the last level's width), and this must
                // equal the last level's marked pixels exactly. Along one axis the first square (4
                // to 9) lies in block 0, the second (14 to 21) in blocks 0 and 1, and the third
                // (24 to 33) in blocks 1 and 2.
                Assert.Equal(marked(labels.First()).Select(p => new Point(p.X / 16, p.Y / 16)).Distinct().OrderBy(p => p.Y * 88 + p.X), marked(labels.Last()));
            }
        }

        /// <summary>The Deep View engine over a processed ATP task's ratio image: its fetches get the image as the job's data
        /// gives it (at the level asked for), and its scale and bias from the task result.</summary>
        private static IDvEngine RatioImageEngine(AtpTask task, AtpRatioImageType ratio, Mock<IDvTender> tender, int size = Size, int levels = 1)
        {
            // Declared before the callbacks that capture it, and assigned by the return statement.
            IDvEngine engine = null;
            tender.Setup(t => t.FetchColorSourceData(It.IsAny<List<DvSourceDataSpec>>())).Callback((List<DvSourceDataSpec> specs) =>
            {
                // Each colour fetch reads the ratio image's bytes back from the task result, as
                // the job's data gives them, then decodes the TIFF tile at the requested pyramid
                // level into 16-bit single-channel data for the engine.
                ratio.GetDataFromResult(task.Result, null, null, null, new ConcurrentDictionary<JobImageType, byte[]>(), null, out byte[] data);
                engine.SetColorSourceData(specs[0], TiffTileReader.GetTiffTileRawData(data, 0, (short)specs[0].SourceTileSpec.PyramidLevel).Create16uC1());
            });
            // The metadata, which carries the ratio's scale, also comes from the task result;
            // .Result waits for FetchColorMetaData's task to finish.
            tender.Setup(t => t.FetchColorMetadata(It.IsAny<DvChannelScanSpec>()))
                .Callback((DvChannelScanSpec spec) => engine.SetColorMetadata(spec, ratio.FetchColorMetaData(null, null, task.Result).Result));
            // One colour channel, with level l at size >> l: 48 with one level gives just 48, and
            // 1408 with five gives 1408 down to 88.
            var desc = new DvVesselDescription
            {
                NColorChannels = 1, PryamidLevels = Enumerable.Range(0, levels).Select(l => new DvPyramidLevelDescription { ImageSize = new Size(size >> l, size >> l) }).ToList(),
                Scans = new List<DvScanDescription>(), BsColorDescriptions = new List<DvBsColorDescription>(), ScaledColorDescriptions = new List<DvScaledColorDescription>()
            };
            // The engine is built on the mocked tender, so every fetch it makes goes through the
            // callbacks above.
            return engine = new DvEngineFactory().Create(desc, new DvResourceLimits { MemoryMB = 64, Threads = 1 }, tender.Object);
        }

        // The ratio layer's tooltip showed the stored value (1000.000 for a ratio of 1) and never 'Background': the Deep View
        // engine never asked for the layer's scale, and the ATP engine wrote a ratio into every pixel.
        [Fact]
        public void An_atp_ratio_images_tooltip_shows_the_ratio_on_an_object_and_background_elsewhere()
        {
            using (var task = ProcessedAtpTask())
            {
                var ratio = new AtpRatioImageType();
                DvMouseover mouseover = null;
                var tender = new Mock<IDvTender>();
                // Keeps the latest mouseover the engine reports, which tooltip reads right after
                // each request.
                tender.Setup(t => t.SetMouseoverData(It.IsAny<DvMouseover>())).Callback((DvMouseover m) => mouseover = m);
                using (var engine = RatioImageEngine(task, ratio, tender))
                {
                    var empty = new List<DvMaskChannelConfig>();
                    // Only the single colour channel is on, at full weight, with a display range
                    // of 0 to 2000 that covers the stored value 1000.
                    engine.Configure(new DvBlendConfig(1, BlendModeCode.Blend, new List<DvPhaseChannelConfig>(), new List<DvColorChannelConfig> { new DvColorChannelConfig { On = true, Weight = 1, Range = new DvColorRange(0, 2000) } },
                        new List<DvColorChannelConfig>(), new List<DvColorChannelConfig>(), empty, empty, empty));
                    // Scan 0, swell (0, 1), site 0, shown at level 0 over the whole unit
                    // rectangle, so the full-size image is in view.
                    var id = new DvImageID(new DvImageSite(new DvSwell(0, 1), 0), new DvScanID(0));
                    engine.SetViewList(new[] { new DvImageView(id, 0, new RectangleF(0, 0, 1, 1)) });
                    Func<float, float, string> tooltip = (x, y) =>
                    {
                        // RequestMouseover takes fractions of the image, hence x / Size; mouseover
                        // is read straight after, so the engine's answer must have arrived within
                        // this call.
                        engine.RequestMouseover(id, new PointF(x / Size, y / Size));
                        var tts = new DvObjectToolTipInfo();
                        tts.SetEngineMouseOverData(null, mouseover);
                        // Formats the tooltip from the engine's mouseover, as the ratio layer
                        // shows it.
                        return ratio.FormatColorMouseOver(null, null, tts, 0, false);
                    };
                    // On the first square as the Deep View shows it: FRET / acceptor of 1, stored as 1000 at the task's scale of 0.001.
                    Assert.Equal("ATP Ratio Image" + Environment.NewLine + "  Pixel Intensity: 1.000", tooltip(6.5f, 41.5f));
                    // (40.5, 2.5) lies on no square, so the tooltip shows Background rather than a
                    // ratio.
                    Assert.Equal("  Background", tooltip(40.5f, 2.5f));
                }
            }
        }

        // At the whole plate the Deep View shows a well at a coarse level only, and the tooltip read level 0, which only opening
        // the well loads: 0.000 on an object and off the objects.
        [Fact]
        public void An_atp_ratio_images_tooltip_at_the_overview_reads_the_coarse_level_that_is_loaded()
        {
            using (var task = ProcessedAtpTask(1408))
            {
                var ratio = new AtpRatioImageType();
                DvMouseover mouseover = null;
                var tender = new Mock<IDvTender>();
                tender.Setup(t => t.SetMouseoverData(It.IsAny<DvMouseover>())).Callback((DvMouseover m) => mouseover = m);
                using (var engine = RatioImageEngine(task, ratio, tender, 1408, 5))
                {
                    var empty = new List<DvMaskChannelConfig>();
                    engine.Configure(new DvBlendConfig(1, BlendModeCode.Blend, new List<DvPhaseChannelConfig>(), new List<DvColorChannelConfig> { new DvColorChannelConfig { On = true, Weight = 1, Range = new DvColorRange(0, 2000) } },
                        new List<DvColorChannelConfig>(), new List<DvColorChannelConfig>(), empty, empty, empty));
                    var id = new DvImageID(new DvImageSite(new DvSwell(0, 1), 0), new DvScanID(0));
                    // Shown at level 4, the 88-pixel level, as a whole-plate overview shows a
                    // well; the mouseover must read that loaded level, not level 0.
                    engine.SetViewList(new[] { new DvImageView(id, 4, new RectangleF(0, 0, 1, 1)) });
                    Func<float, float, string> tooltip = (x, y) =>
                    {
                        engine.RequestMouseover(id, new PointF(x / 1408, y / 1408));
                        var tts = new DvObjectToolTipInfo();
                        tts.SetEngineMouseOverData(null, mouseover);
                        return ratio.FormatColorMouseOver(null, null, tts, 0, false);
                    };
                    // x 6.5 lies only in the first square's columns (4 to 9), and in these
                    // coordinates rows run from the opposite edge to Row's y, so that square spans
                    // 1407 - 9 = 1398 to 1407 - 4 = 1403, which takes in 1401.5.
                    Assert.Equal("ATP Ratio Image" + Environment.NewLine + "  Pixel Intensity: 1.000", tooltip(6.5f, 1401.5f));
                    // (700.5, 700.5) is far past the last square, which ends at 33.
                    Assert.Equal("  Background", tooltip(700.5f, 700.5f));
                }
            }
        }

        // A ratio of 2.5 was stored as 2499 (2.5 / 0.001f is 2499.9998, cut down), while MeanATPRatio was 2.5.
        [Fact]
        public void An_atp_ratio_image_holds_the_ratio_of_its_mean_atp_ratio_metric()
        {
            using (var task = ProcessedAtpTask())
            {
                var color = task.Result.ChannelTaskResults.Color;
                // Every object has FRET / acceptor of 1, so the mean is 1 and the stored pixel is
                // 1 / 0.001 = 1000.
                Assert.Equal(1f, color.Metrics.MeanATPRatio);
                // (6, 41) lies on the first square, with rows counted from the opposite edge: 47 -
                // 9 = 38 to 47 - 4 = 43.
                Assert.Equal(1000, color.PreProcessedImages.First().GetPixel(6, 41));
            }
        }

        // The ratio layer's colour bar read the 'auto' markers -101 / -100 at first open, and the stored 2499 / 0 later: the
        // engine dropped an autoscale request made before the layer's data was in (as the Deep View's Configure makes it), and
        // answered without the ratio's scale.
        [Fact]
        public void An_atp_ratio_layers_autoscale_range_asked_before_its_data_is_in_comes_in_the_ratios_units()
        {
            using (var task = ProcessedAtpTask())
            {
                // Keeps the range the engine hands back through SetAutoscaleRange.
                DvColorRange range = null;
                var tender = new Mock<IDvTender>();
                tender.Setup(t => t.SetAutoscaleRange(It.IsAny<DvChannelScanSpec>(), It.IsAny<DvColorRange>())).Callback((DvChannelScanSpec s, DvColorRange r) => range = r);
                using (var engine = RatioImageEngine(task, new AtpRatioImageType(), tender))
                {
                    var empty = new List<DvMaskChannelConfig>();
                    // The config starts with the placeholder range -101 to -100, vessel-wide
                    // autoscale and the Ratio channel type, as a freshly opened ratio layer is
                    // configured.
                    var config = new DvColorChannelConfig { On = true, Weight = 1, Range = new DvColorRange(-101, -100), AutoScaleMode = DvAutoScaleModeCode.Vessel, ColorMap = ColorMapCode.ColorManifest2_8, ChannelType = DvColorChannelTypeCode.Ratio };
                    engine.Configure(new DvBlendConfig(1, BlendModeCode.Blend, new List<DvPhaseChannelConfig>(), new List<DvColorChannelConfig> { config },
                        new List<DvColorChannelConfig>(), new List<DvColorChannelConfig>(), empty, empty, empty));
                    // The autoscale request comes before SetViewList makes the engine fetch any
                    // data, so the engine must keep the request and answer once the data is in.
                    engine.RequestAutoscaleRange(new DvChannelScanSpec(new DvScanID(0), 0));
                    engine.SetViewList(new[] { new DvImageView(new DvImageID(new DvImageSite(new DvSwell(0, 1), 0), new DvScanID(0)), 0, new RectangleF(0, 0, 1, 1)) });
                    // Every object has FRET / acceptor of 1.
                    Assert.Equal(0f, range.Min);
                    // The maximum is 1 to two decimals, the stored 1000 times the 0.001 scale, not
                    // 1000 itself.
                    Assert.Equal(1f, range.Max, 2);
                }
            }
        }

        [Fact]
        public void An_angiogenesis_task_finds_the_tubes_and_nuclei_of_its_fluorescence_images()
        {
            var services = Services();
            var cube = Cube();
            // Phase is off and both colours on; the selections take colour 1 for tubes and, with
            // nuclei on, colour 2 for nuclei.
            var procDef = new AngProcDef(StackSet(JobTypeCode.Angiogenesis, false, true, true), "Tubes", User,
                new AngChannelSelections(cube.Colors.Color1, true, cube.Colors.Color2, cube), BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new AngTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            var colors = Colors(services);
            using (var processor = Processor(JobTypeCode.Angiogenesis, config))
            using (var task = new AngTask(Id, Color1(services, colors), Color2(services, colors), false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                // Each of colour 1's three squares becomes a tube with the squares' areas, and its
                // lengths work out as 6 * 1.24 = 7.44, 8 * 1.24 = 9.92 and 10 * 1.24 = 12.4.
                Assert.Equal(SquareAreas, Areas(task.Result.ChannelTaskResults.Tube.Objects, o => o.Area));
                // A tube's length is its skeleton's 6, 8 or 10 pixels in µm.
                Assert.Equal(new[] { 7.44, 9.92, 12.4 }, Areas(task.Result.ChannelTaskResults.Tube.Objects, o => o.Length));
                // Nuclei come from colour 2's three squares.
                Assert.Equal(3, task.Result.ChannelTaskResults.Nucleus.Objects.Count(o => o.Index != 0));
            }
        }

        // A definition on a two-colour stack set whose user declines nuclei analyses only its tube colour.
        [Fact]
        public void An_angiogenesis_definition_without_nuclei_on_two_colours_analyses_only_its_tube_colour()
        {
            var cube = Cube();
            var procDef = new AngProcDef(StackSet(JobTypeCode.Angiogenesis, false, true, true), "Tubes", User,
                new AngChannelSelections(cube.Colors.Color1, false, null, cube), BuildTypeCode.Standard3Colors.ToBuildType());

            // Both colours are on in the stack set, yet with nuclei declined and no colour 2 given
            // only colour 1 is analysed.
            Assert.True(procDef.AnalyzesColor1);
            Assert.False(procDef.AnalyzesColor2);
        }

        [Fact]
        public void A_chemotaxis_top_task_finds_the_phase_and_fluorescence_objects_of_the_top_plane()
        {
            var services = Services();
            var procDef = new ChemoTopProcDef(StackSet(JobTypeCode.ChemotaxisTop, true, true), "Top", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new ChemoTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            // CreateForAlysJobs builds the colour context from the definition for the top plane of
            // a chemotaxis acquisition, rather than the standard context Colors makes.
            var colors = ColorImageSetLoadingContext.CreateForAlysJobs(services, procDef, new VesselUnmixPair[0],
                AcquisitionTypeCode.Chemotaxis.ToAcquisitionType(), Id, IcPlaneCode.Top.ToIcPlane(), Retry);
            using (var processor = Processor(JobTypeCode.ChemotaxisTop, config))
            using (var task = new ChemoTask(Id, new ChemoAcquisitionPoreMask(services, Id, Retry), new ChemoPhaseTopImage(services, Id, Retry),
                new ChemoColor1TopImage(services, colors, Id, "Green", Retry), null, null, null, null, null, null, null, null, false, procDef.ChemoJobType))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                // Top phase finds the two 8-bit squares, top colour 1 all three.
                Assert.Equal(2, task.Result.ChannelTaskResults.PhaseTop.Objects.Count(o => o.Index != 0));
                Assert.Equal(SquareAreas, Areas(task.Result.ChannelTaskResults.Color1Top.Objects, o => o.Area));
            }
        }

        // A job's mask (AlysJobMask) passes labels 1 to its stored objects' count less 1: the objects begin with the background.
        [Fact]
        public void A_basic_analyzer_jobs_green_mask_covers_every_labelled_object()
        {
            var services = Services();
            // Phase is off, so the task below gets a null phase image and only colour 1 is
            // processed.
            var procDef = new BaProcDef(StackSet(JobTypeCode.BasicAnalyzer, false, true), "Count", User, BuildTypeCode.Standard3Colors.ToBuildType(),
                new List<OverlapChannelType>());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new BaTaskProcessorConfig(new JobVersion(3, "3"), procDef, false, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.BasicAnalyzer, config))
            using (var task = new BaTask(Id, null, Color1(services), null, null, false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                var color1 = task.Result.ChannelTaskResults.Color1;
                // The stored object count includes the background, which is why the mask check
                // takes one off it.
                AssertMaskCoversEveryLabelledObject(color1.Labels.First(), color1.Objects.Count());
            }
        }

        // The Cell-by-Cell and angiogenesis tube lists are their own, not the phase or colour lists above.
        [Fact]
        public void A_cell_by_cell_jobs_phase_mask_covers_every_labelled_object()
        {
            var services = Services();
            // Phase only, with no colour channels on.
            var procDef = new SubPopProcDef(StackSet(JobTypeCode.SubPopulation, true, false), "Cells", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new SubPopTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.SubPopulation, config))
            using (var task = new SubPopTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), null, null, null, false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                var phase = task.Result.ChannelTaskResults.Phase;
                AssertMaskCoversEveryLabelledObject(phase.Labels.First(), phase.Objects.Count());
                // Two metrics counted, one per square, beside the mask check.
                Assert.Equal(2, phase.Metrics.Count);
            }
        }

        [Fact]
        public void A_cell_by_cell_previews_count_per_square_millimetre_is_over_the_processed_image_area()
        {
            var services = Services();
            var procDef = new SubPopProcDef(StackSet(JobTypeCode.SubPopulation, true, false), "Cells", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new SubPopTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.SubPopulation, config))
            using (var task = new SubPopTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), null, null, null, false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);
                // The same optics Services serves, built from the definition's cube.
                var optics = new ScanOpticsConfig(1, new Objective(2, new SnSizeF(1.2f, 0.9f), "10x", ObjectiveMagnificationCode.x10, 10f, 1, true), procDef.Cube, new SnDateTime(DateTime.UtcNow));
                // A preview over a one-image stack made of the task's phase image and its
                // processed result.
                var preview = new PreviewResult(new ImageStack(Id, new IIncuCyteImage[] { task.Phase }, ImageSize, optics), AcquisitionTypeCode.Standard.ToAcquisitionType(), task.Result, procDef.Cube);

                // The grid is built from the task result as the preview shows it.
                var grid = task.Result.CreatePreviewJobGridDataSource(preview, procDef);

                var metrics = task.Result.ChannelTaskResults.Phase.Metrics;
                // Row 0's count-per-square-millimetre cell, looked up by the column the metric
                // description set names for this terminology, holds text that is parsed as a
                // double.
                var perMmSq = double.Parse((string)grid.Rows[0][new MetricDescriptionSet(preview.UsePerWellTerminology).Count_mmSq]);
                // Dividing by 1e6 turns µm² into mm²; for example 2 objects over 3542.6304 µm²
                // (0.0035426 mm²) would give about 564.6 per mm², and the two sides are compared
                // rounded to whole numbers.
                Assert.Equal(metrics.Count / (metrics.ProcessedArea_umSq / 1e6), perMmSq, 0);
            }
        }

        [Fact]
        public void An_angiogenesis_jobs_tube_mask_covers_every_labelled_tube()
        {
            var services = Services();
            var cube = Cube();
            // Colour 1 only, with nuclei declined, so the tube list is the only result checked.
            var procDef = new AngProcDef(StackSet(JobTypeCode.Angiogenesis, false, true), "Tubes", User,
                new AngChannelSelections(cube.Colors.Color1, false, null, cube), BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new AngTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.Angiogenesis, config))
            using (var task = new AngTask(Id, Color1(services), null, false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                var tube = task.Result.ChannelTaskResults.Tube;
                AssertMaskCoversEveryLabelledObject(tube.Labels.First(), tube.Objects.Count());
                // The three squares touch nowhere, so they form three networks.
                Assert.Equal(3, tube.Metrics.NetworkCount);
            }
        }

        /// <summary>The mask a job's mask image draws (AlysJobMask: labels 1 to the stored objects' count less 1) holds every labelled pixel.</summary>
        private static void AssertMaskCoversEveryLabelledObject(Fi32Labeled labels, int storedObjects)
        {
            // GeneratePassMask marks the pixels of labels 1 to its last argument with 255; with 3
            // stored objects, the background and two others, it covers labels 1 and 2.
            Fi8Gray mask = AlysJobMask.GeneratePassMask(new Size(labels.Width, labels.Height), labels, storedObjects - 1);
            var pixels = Enumerable.Range(0, labels.Width * labels.Height).Select(p => new Point(p % labels.Width, p / labels.Width));
            // Compares counts: the number of labelled pixels must equal the number of 255 pixels
            // in the mask.
            Assert.Equal(pixels.Count(p => labels.GetPixel(p) != 0), pixels.Count(p => mask.GetPixel(p) == 255));
        }

        [Fact]
        public void A_chemotaxis_top_and_bottom_task_finds_the_objects_of_each_plane_in_its_phase_masks()
        {
            var services = Services();
            // Phase only, for a top and bottom plane job.
            var procDef = new ChemoDualPlaneProcDef(StackSet(JobTypeCode.ChemotaxisTopBot, true, false), "TopBot", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new ChemoTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.ChemotaxisTopBot, config))
            using (var task = new ChemoTask(Id, new ChemoAcquisitionPoreMask(services, Id, Retry), new ChemoPhaseTopImage(services, Id, Retry),
                null, null, null, new ChemoPhaseBottomImage(services, Id, Retry), null, null, null,
                new ChemoPhaseTopStrengthImage(services, Id), new ChemoPhaseBottomStrengthImage(services, Id), false, procDef.ChemoJobType))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                Assert.Equal(2, task.Result.ChannelTaskResults.PhaseTop.Objects.Count(o => o.Index != 0));
                // Bottom phase finds only the first square, 55.35 µm²; the bottom initial mask
                // served holds only that square.
                Assert.Equal(SquareAreas.Take(1), Areas(task.Result.ChannelTaskResults.PhaseBottom.Objects, o => o.Area));
            }
        }

        [Fact]
        public void An_ssa_task_finds_the_active_cells_of_its_movie_with_their_traces()
        {
            var services = Services();
            var procDef = new SsaProcDef(StackSet(JobTypeCode.Ssa, false, true), "Activity", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var config = new SsaTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, new ColorSegmentChannelConfig(null), 1, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.Ssa, config))
            using (var task = new SsaTask(Id, new SSAColorRangeImage(services, Id, Retry, "C1"), Color1(services),
                new SSAMovieImage(services, Id, Retry, ColorChannelTypeCode.C1.ToColorChannelType()), false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                Assert.Equal(SquareAreas, Areas(task.Result.ChannelTaskResults.Color.Objects, o => o.Area));
                // Three objects plus index 0 for the background.
                Assert.Equal(new[] { 0, 1, 2, 3 }, task.Result.ChannelTaskResults.Color.Objects.Select(o => o.Index).OrderBy(i => i));
                // One mean intensity trace for the movie.
                Assert.Single(task.Result.ChannelTaskResults.Color.MeanIntensityTrace);
            }
        }

        [Fact]
        public void A_sub_population_task_finds_the_phase_objects_with_the_background_of_each_fluorescence_image()
        {
            var services = Services();
            var procDef = new SubPopProcDef(StackSet(JobTypeCode.SubPopulation, true, true), "Cells", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new SubPopTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.SubPopulation, config))
            using (var task = new SubPopTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), Color1(services), null, null, false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                Assert.Equal(SquareAreas.Take(2), Areas(task.Result.ChannelTaskResults.Phase.Objects, o => o.Area));
                // Each object's index is its label, as the repository and the object export read it: 0 is the background.
                Assert.Equal(new[] { 0, 1, 2 }, task.Result.ChannelTaskResults.Phase.Objects.Select(o => o.Index).OrderBy(i => i));
                // A background comes with colour 1's result exactly when the definition analyses
                // C1 with background subtraction.
                Assert.Equal(procDef.AnalyzesC1WithBackSub, task.Result.ChannelTaskResults.Color1.Background != null);
            }
        }

        [Fact]
        public void An_adherent_sub_population_task_finds_the_phase_objects_with_their_confluence_and_seed_masks()
        {
            var services = Services();
            var procDef = new AdherentSubPopProcDef(StackSet(JobTypeCode.AdherentSubPopulation, true, true), "Adherent", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            var config = new AdherentSubPopTaskProcessorConfig(new JobVersion(3, "3"), procDef, ImageSize, channel, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.AdherentSubPopulation, config))
            using (var task = new AdherentSubPopTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), new AdherentSubPopSeedImage(services, Id), Color1(services), null, null, false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                // The cast to the adherent result type gives access to the seed and phase images
                // checked below.
                var phase = (AdherentSubPopPhaseChannelTaskResult)task.Result.ChannelTaskResults.Phase;
                Assert.Equal(SquareAreas.Take(2), Areas(phase.Objects, o => o.Area));
                Assert.NotEmpty(phase.SeedImages);
                Assert.NotEmpty(phase.PhaseImages);
            }
        }

        [Fact]
        public void A_gating_task_gates_the_objects_of_its_parent_sub_population_task()
        {
            var services = Services();
            var cube = Cube();
            var subPopDef = new SubPopProcDef(StackSet(JobTypeCode.SubPopulation, true, false), "Cells", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            using (var parentProcessor = Processor(JobTypeCode.SubPopulation, new SubPopTaskProcessorConfig(new JobVersion(3, "3"), subPopDef, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "")))
            using (var parent = new SubPopTask(Id, new PhaseSinglePlaneImage(services, Id, Retry), null, null, null, false))
            {
                // The parent task runs first; the gating task below works only from the parent's
                // result and objects.
                parentProcessor.Process(parent, new JobImageTagsSpec(), null);
                // The parent's objects as the repository reads them for gating: without the background.
                var objects = parent.Result.ChannelTaskResults.Phase.Objects.Cast<SubPopObject>().Where(o => o.Index != 0).ToList();
                // Two gates: Area split at 30 on the X axis, and Eccentricity split at 0.5 on the
                // Y axis.
                var gatingDef = new SubPopGatingProcDef(0, "Gate", cube, 1.24f, ObjectiveMagnificationCode.x10.ToObjectiveMagnification(),
                    new SubPopGateDef(GatingMetricType.Area, "Big", "Small", 30, SubPopGatingMetricAxis.XAxis, 0),
                    new SubPopGateDef(GatingMetricType.Eccentricity, "Long", "Round", 0.5, SubPopGatingMetricAxis.YAxis, 0),
                    User, false, ProcDefUsageTypeCode.Standard, DateTime.Now, "Cells", true, false, false, false, false, false, false,
                    new List<ProcDefMetric>(), BuildTypeCode.Standard3Colors.ToBuildType());
                var config = new SubPopGatingTaskProcessorConfig(new JobVersion(3, "3"), gatingDef, new JobEngineThreadCounts(), 0, "", "", ImageSize);
                using (var processor = Processor(JobTypeCode.SubPopGating, config))
                using (var task = new SubPopGatingTask(Id, new SubPopPhaseMask(parent.Phase.Info, parent.Result), (t, site) => new SubPopGatingParentTaskInfo(2304f, objects), false))
                {
                    processor.Process(task, new JobImageTagsSpec(), null);

                    Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                    // Both parent objects come through gating.
                    Assert.Equal(2, task.Result.ChannelTaskResults.Phase.Objects.Count());
                    // The gating metrics' counts add up to the same two objects.
                    Assert.Equal(2, task.Result.ChannelTaskResults.Phase.Metrics.GatingMetrics.Sum(m => m.Count));
                }
            }
        }

        [Fact]
        public void An_organoid_task_finds_the_organoids_of_its_brightfield_image_with_the_corrected_image()
        {
            var services = Services();
            // Built directly rather than through StackSet: every colour is off and only the phase
            // channel is on, the channel the brightfield images use.
            var stackSet = new ProcDefImageStackSet(0, Cube(), ObjectiveMagnificationCode.x10.ToObjectiveMagnification(), JobTypeCode.OrganoidQC.ToJobType(), "",
                new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true)), User, false, new List<ProcDefImageStack>(), new List<ImagePyramidLevel>(), ImageSize);
            var procDef = new OqcProcDef(stackSet, "Organoids", User, BuildTypeCode.Standard3Colors.ToBuildType());
            var config = new OqcTaskProcessorConfig(new JobVersion(3, "3"), procDef, false, ImageSize, new JobEngineThreadCounts(), 0, "", "", "");
            using (var processor = Processor(JobTypeCode.OrganoidQC, config))
            using (var task = new OqcTask(Id, new BrightFieldSinglePlaneImage(services, Id, Retry), new BrightFieldZMaxImage(services, Id, Retry), false))
            {
                processor.Process(task, new JobImageTagsSpec(), null);

                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                // Both squares come out as organoids, 55.35 and 98.41 µm².
                Assert.Equal(SquareAreas.Take(2), Areas(task.Result.ChannelTaskResults.BrightField.Objects, o => o.Area));
                // The first mask image is full size, 48 pixels wide.
                Assert.Equal(Size, task.Result.ChannelTaskResults.BrightField.MaskImages.First().Width);
            }
        }
    }
}
