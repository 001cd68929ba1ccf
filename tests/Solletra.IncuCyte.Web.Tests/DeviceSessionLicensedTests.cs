using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Client.Stores.RemoteDeviceClients;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Web.Controllers.Api.Device;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The desktop's device session asking the (unlicensed) device site for what its licence allows,
    /// and for a calibration test's image.
    /// </summary>
    public class DeviceSessionLicensedTests : IDisposable
    {
        private readonly SiteHost _site = new SiteHost();

        private RemoteDeviceClientStoreSet Stores
        {
            get { return new RemoteDeviceClientStoreSet(_site.Descriptor, null, null); }
        }

        public void Dispose()
        {
            _site.Dispose();
        }

        // Manage's Edit opens only definitions of a job type the device's licence allows; without
        // a licence that is the Basic Analyzer alone, so a Scratch Wound definition gets the licence message.
        [Fact]
        public void Valid_job_types_are_those_the_devices_licence_allows()
        {
            var valid = Stores.Licenses().ValidJobTypes.Select(jt => jt.TypeCode).ToArray();

            Assert.Equal(new[] { JobTypeCode.BasicAnalyzer }, valid);
        }

        // The viewer's image stack loads a calibration test's phase image: its metadata from the
        // device's Standard service, its bytes from the device's Cal/ share.
        [Fact]
        public void Cal_test_image_is_loaded_from_the_device()
        {
            var when = new DateTime(2026, 12, 2, 9, 0, 0);
            DeviceSite.Execute("INSERT INTO OpticsCalTests (OpticsCalTestID, ObjectiveID, CubeID, Result, DateTime, LogEntryID) VALUES (61, 2, 2, 1, @t, 1)", "@t", when);
            DeviceSite.Execute("INSERT INTO CalTestImageSites (CalTestImageSiteID, CalTestImageSiteFriendlyName, CalTestImageSiteFilePrefix) VALUES (61, N'Center', N'S1')");
            DeviceSite.Execute("INSERT INTO CalTestImageInfos (CalTestID, ImageTypeID, ImageFileTypeID, CalTestTypeID, Width_pixels, Height_pixels, MicronsPerPixel, CalTestImageSiteID, AcquisitionObjectiveID) VALUES (61, 1, 4, 1, 64, 48, 1.24, 61, 2)");
            string dir = Path.Combine(Environment.CurrentDirectory, "D:", "SolletraFiles", "Cal", "Images", "OpticsCalTest");
            Directory.CreateDirectory(dir);
            using (var file = new Fi8Gray(64, 48))
                file.Save(Solletra.Drawing.SaveFormat8BitGray.Gray8Tiff, true, Path.Combine(dir, "61-S1-P.tif"));
            var id = new CalTestImageStackIdentifier(new CalTestImageStackIdentifierState
            {
                CalTestID = 61, TestType = CalTestTypeCode.OpticsCalTest, ImageType = CalTestImageTypeCode.CalTestPhase, DateTime = when,
                CalTestImageSiteFilePrefix = "S1", CalTestImageSiteFriendlyName = "Center",
            });
            var image = (PhaseCalTestImage)CalTestImageTypeCode.CalTestPhase.ToImageType().CreateImage(new CalTestImageFactory(Stores.Images()), id, null);

            var stack = new CalTestImageStack(new List<IIncuCyteImage> { image });

            Assert.Equal(new Size(64, 48), stack.ImageSize.Size_pixels);
            Assert.Equal(48, image.Image.Height);
            Assert.Equal("10x", image.Info.AcquisitionObjective.Name);
        }

        // The job types a restored vessel can take, a colour's focus offset and an
        // objective's standard chip size, as the device answers them.
        [Fact]
        public void Schedule_focus_offset_and_chip_size_come_from_the_device()
        {
            int vessel = DeviceSite.ScannedVessel();
            var scan = new DateTime(2026, 12, 1, 10, 0, 0);
            var restored = new RestoredScheduleVessel(new Restore24ScheduleVesselState
            {
                ScheduleVesselState = RestoredScheduleVessel.CreateRestoredScheduleVesselState(new Standard().GetScanVessel(vessel, scan, false).Value, null, 1, scan, new VesselUnmixPairState[0])
            });
            DeviceSite.Execute("INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 1, 2, 3.5)");
            _site.Api("filtermodule/colorfocusoffset", body => new FilterModuleController().GetValidAcquisitionTypes(JsonConvert.DeserializeObject<GetColorOffsetParms>(body)));
            var stores = Stores;
            var tenX = stores.ReferenceData().AllObjectives().Single(o => o.ID == 2);

            Assert.Equal(new[] { JobTypeCode.BasicAnalyzer }, stores.Schedules().GetValidJobTypes(restored).Select(jt => jt.TypeCode).ToArray());
            Assert.Equal(3.5f, stores.Vessels().GetColorFocusOffset(2, 1, 2));
            var chip = stores.ReferenceData().GetStandardChipSize(tenX);
            var sites = new Standard().GetStandardChipSize(new Solletra.IncuCyte.Models.Devices.Optics.ObjectiveState(tenX)).Value;
            Assert.Equal(new Size(sites.Width_pixels, sites.Height_pixels), chip.Size_pixels);
            Assert.Equal(sites.MicronsPerPixel, chip.MicronsPerPixel);
            Assert.True(chip.Size_pixels.Width > 0);
        }

        // A custom metric made in the Deep View's Create Metric is saved to its definition on the
        // device and comes back with the definition's cube, as the Graph Metrics list shows it.
        [Fact]
        public void Custom_metric_is_saved_to_the_device_and_comes_back()
        {
            DeviceSite.ScannedVessel();
            var stores = Stores;
            var cube = stores.ReferenceData().AllCubes().Single(c => c.ID == 2);
            var metric = ProcDefMetric.NewProcDefMetric(MetricClassification.None, MetricChannel.Color1, MetricTypeCode.Count, MetricValue.PerImage, null,
                MetricClassification.None, MetricChannel.Color1, MetricTypeCode.Area, null, MetricValue.PerImage, ScanNormalizationMode.None, null,
                MetricUnitsOption.AsCalculated, "Green Discs Count / Area", cube, JobTypeCode.BasicAnalyzer);

            var saved = stores.ProcDefMetrics().SaveProcDefMetrics(1, new[] { metric }).Single();

            Assert.True(saved.ID > 0);
            Assert.Equal("Green Discs Count / Area", saved.Name);
            Assert.Equal(2, saved.Cube.ID);
            Assert.Equal(JobTypeCode.BasicAnalyzer, saved.JobTypeCode);
            Assert.Equal(MetricTypeCode.Area, saved.DenomMetricType);
        }
    }
}
