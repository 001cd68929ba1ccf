/*
 * Runs one spheroid growth task end to end through the processor that TaskProcessorFactory creates
 * for the Spheroid job type. BrightfieldFile builds a 40 × 40 8-bit grey TIFF with two dark 4 × 4
 * squares on a bright background. A mocked image service returns those bytes for every image
 * request, so the single-plane image and the Z standard deviation image both load the same
 * picture. The processor is configured before Process is called. The result must succeed with two
 * non-background objects of known area and no colour-channel result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Moq;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    public class SpheroidTaskProcessingTests
    {
        /// <summary>
        /// The side length is used both for the pixels written and for ImageSize. The 1.24 in
        /// ImageSize is the per-pixel scale that the area assertion squares.
        /// </summary>
        private const int Size = 40;
        private static readonly ImageSize ImageSize = new ImageSize(Size, Size, 1.24f);

        /// <summary>A bright brightfield image with two dark spheroids, as the device stores it.</summary>
        private static byte[] BrightfieldFile()
        {
            using (var image = new Fi8Gray(Size, Size))
            {
                for (int y = 0; y < Size; y++)
                {
                    // Every row starts as 200 (bright). Only the square rows below get dark
                    // pixels.
                    var row = Enumerable.Repeat((byte)200, Size).ToArray();
                    // Rows 1–4 darken columns 1–4 and rows 18–21 darken columns 18–21. For
                    // example, y = 19 writes 20 into columns 18 to 21. This gives two separate 4 ×
                    // 4 dark squares.
                    if ((y >= 18 && y < 22) || (y >= 1 && y < 5))
                        for (int x = 0; x < 4; x++) row[(y >= 18 ? 18 : 1) + x] = 20;
                    // The destination offset uses Stride rather than Size so that any row padding
                    // in the image buffer is respected.
                    Marshal.Copy(row, 0, image.Scan0 + y * image.Stride, Size);
                }
                // Saved as an 8-bit grey TIFF, matching the TiffGray8 file type that the mocked
                // payload declares for these bytes.
                return image.SaveToMemory(SaveFormat8BitGray.Gray8Tiff, false);
            }
        }

        /// <summary>
        /// A spheroid growth task processed as a job's processor from the factory processes it: the
        /// brightfield images load from the device, the engine runs and the task completes with the
        /// spheroids it found.
        /// </summary>
        [Fact]
        public void A_spheroid_task_completes_with_the_spheroids_of_its_brightfield_image()
        {
            var id = new ScanVesselImageStackIdentifier(12, new ScanDateTime(2026, 12, 13, 10, 30), new Swell(0, 1), new SwellSite(0));
            var bytes = BrightfieldFile();
            var cube = new Cube(1, null, "Brightfield");
            var optics = new ScanOpticsConfig(1, new Objective(1, new SnSizeF(2.8f, 2.1f), "4x", ObjectiveMagnificationCode.x04, 4f, 1, true), cube, new SnDateTime(DateTime.UtcNow));
            var services = new Mock<IScanVesselImageServices>();
            // It.IsAny on every argument means every image type gets the same bytes. The returned
            // info echoes the requested t.TypeCode and the identifier's scan time, well and site,
            // so each image still describes itself as the one asked for.
            services.Setup(s => s.GetScanVesselImagePayload(It.IsAny<IScanVesselImageStackIdentifier>(), It.IsAny<ScanVesselImageType>(), It.IsAny<IReadOnlyRetrySpec>(), It.IsAny<ProcDefImageUseConfig>()))
                .Returns((IScanVesselImageStackIdentifier i, ScanVesselImageType t, IReadOnlyRetrySpec r, ProcDefImageUseConfig u) =>
                    new ScanVesselImagePayload(optics, new ScanVesselImageInfo(ImageSize, ImageFileTypeCode.TiffGray8, 1, 12, id.ScanDateTime, id.Swell, id.SwellSite,
                        new SnDateTime(new DateTime(2026, 12, 13, 0, 0, 0, DateTimeKind.Utc)), t.TypeCode, null, null, null, null), "", bytes));

            var user = new User(new UserState { ID = 3, UserName = "ann" });
            // Only the brightfield channel is on and all three colour flags are off, which is why
            // Color1 is expected to be null at the end.
            var stackSet = new ProcDefImageStackSet(0, cube, ObjectiveMagnificationCode.x04.ToObjectiveMagnification(),
                JobTypeCode.Spheroid.ToJobType(), "", new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true)),
                user, false, new List<ProcDefImageStack>(), new List<ImagePyramidLevel>(), ImageSize);
            var procDef = new SphProcDef(stackSet, "Spheroids", user, BuildTypeCode.Standard3Colors.ToBuildType());
            var channel = new ColorSegmentChannelConfig(null);
            // The single ColorSegmentChannelConfig instance fills both channel slots.
            var config = new SphTaskProcessorConfig(new JobVersion(3, "3"), procDef, false, ImageSize, channel, channel, new JobEngineThreadCounts(), 0, "", "", "");

            // Both using blocks dispose the processor and the task even if an assertion fails.
            using (var processor = new TaskProcessorFactory().CreateTaskProcessor(JobTypeCode.Spheroid.ToJobType(), new JobTaskProcessorMode()))
            using (var task = new SphTask(id, null, new BrightFieldSinglePlaneImage(services.Object, id, new RetrySpec(1, 0)), null, null, null,
                new BrightFieldZStandardDeviationImage(services.Object, id, new RetrySpec(1, 0)), false))
            {
                // Configure has to come before Process, since it hands the processor the proc def,
                // image size and channel configs.
                processor.Configure(config);
                processor.Process(task, new JobImageTagsSpec(), null);

                // The status description is passed as the assertion message, so a failed run shows
                // why it failed.
                Assert.True(task.Result.Status.Succeeded, task.Result.Status.Description);
                Assert.Equal(2, task.Result.ChannelTaskResults.BrightField.Objects.Count(o => o.Index != 0));
                // Each 4 x 4 spheroid's area in µm² at 1.24 microns per pixel (object 0 is the background).
                Assert.All(task.Result.ChannelTaskResults.BrightField.Objects.Where(o => o.Index != 0), o => Assert.Equal(16 * 1.24 * 1.24, o.Area, 2));
                // No colour channel was switched on in the stack set, so no Color1 result is
                // produced.
                Assert.Null(task.Result.ChannelTaskResults.Color1);
            }
        }
    }
}
