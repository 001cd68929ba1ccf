/*
 * Checks that a session's image, vessel and plate-map stores read and write through the device's
 * services. Each test instance owns one fake device and one session built in the constructor, and
 * xUnit disposes the instance after each test, which stops the fake. Canned answers come from
 * Answer, which serializes state objects, from Api for JSON routes, or from the share URIs that
 * IcResUriMaker builds. Most tests also check the recorded request bodies, and some check the
 * order in which the metadata and file requests were made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Services;
using Solletra.RootNamespaceTypes;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    /// <summary>
    /// A device session's scan images, vessel documentation and plate maps, read from the device's
    /// services as the Deep View, the vessel details and the exports read them.
    /// </summary>
    public class DeviceImageStoreTests : IDisposable
    {
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";
        private readonly FakeDevice _device = new FakeDevice();
        private readonly IncuCyteDeviceClient _session;
        /// <summary>
        /// One scan time shared by every identifier in the class.
        /// </summary>
        private readonly ScanDateTime _scan = new ScanDateTime(2026, 12, 13, 10, 30);

        public DeviceImageStoreTests()
        {
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceImageStoreTests.prefs"), skipLoad: true);
            _session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(_device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);
        }

        public void Dispose()
        {
            _device.Dispose();
        }

        /// <summary>The device service's answer, its value written as the service's serializer writes it.</summary>
        private static string Answer(string operation, object value)
        {
            var xml = new StringBuilder();
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(value.GetType(), new XmlRootAttribute("Value") { Namespace = StandardNs }).Serialize(writer, value);
            return FakeDevice.SoapEnvelope(StandardNs, operation, "<Status>Succeeded</Status>" + xml);
        }

        // The Deep View's tiles come from the device deflated as stored in the scan's TIFF and are
        // inflated in the session; a tile the device could not read stays empty. The request names
        // each spec's type, as the device binds abstract specs.
        [Fact]
        public void DeepViewTilesComeInflatedFromTheDevice()
        {
            // A unique temp TIFF, so parallel runs never read each other's image.
            string file = Path.Combine(Path.GetTempPath(), "DeviceImageStoreTests-" + Guid.NewGuid().ToString("N") + ".tif");
            using (var image = new Fi8Gray(300, 10))
                image.Save(Solletra.Drawing.SaveFormat8BitGray.Gray8Tiff, true, file);
            // The fake answers with two entries: the deflated data read from the saved file, then
            // null for the tile the device could not read.
            _device.Api("Images/phasesourcecompressed", new[] { TiffTileReader.LoadTiffTileCompressedData(file, 1, 0, 8), null });
            var id = new ImageStackIdentifier(12, _scan, new Swell(0, 0), new SwellSite(0), 0);
            // Two specs are sent in one request, and the answers come back in spec order, so
            // tiles[0] matches the first spec and tiles[1] the second.
            var specs = new List<DvImageRequestSpec>
            {
                new DvScanVesselImageRequestSpec(0, 1, id, ScanVesselImageTypeCode.PhaseSinglePlane, new ScanVesselDvDataRequestType()),
                new DvScanVesselImageRequestSpec(9, 0, id, ScanVesselImageTypeCode.PhaseSinglePlane, new ScanVesselDvDataRequestType()),
            };

            // Result blocks until the asynchronous fetch completes.
            var tiles = _session.Stores().Images().FetchPhaseSourceData(specs).Result;

            // The expected 44 columns are 300 minus 256, the width of the returned tile within the
            // 300-pixel-wide image; the 10 rows are the image's full height.
            Assert.Equal(300 - 256, (int)tiles[0].NCols);
            Assert.Equal(10, (int)tiles[0].NRows);
            Assert.Null(tiles[1]);
            // A single request carries both specs, and the body names each spec's concrete type.
            Assert.Contains("DvScanVesselImageRequestSpec", _device.Requests.Single().Item2);
            // The temp file is kept if an assertion above throws.
            File.Delete(file);
        }

        // An image's metadata comes from the device's Standard service with its cube's
        // colours intact, its bytes from the device's web share where the scan wrote them.
        [Fact]
        public void ScanImagePayloadJoinsTheDevicesMetadataAndItsSharedFile()
        {
            // Well column 1 must reach the request as ColumnZeroBased 1.
            var id = new ScanVesselImageStackIdentifier(12, _scan, new Swell(0, 1), new SwellSite(0));
            // The cube's first colour is named here so that its original name can be checked after
            // the XML round trip.
            var green = new CubeColorState(1, "Green", "GCU", 524, System.Drawing.Color.Green, 10, 2000, 300, ColorChannelTypeCode.C1, new List<CubeAcquisitionTypeColorExclusionState>());
            var state = new ScanVesselImagePayloadState
            {
                StagePosition = "A2",
                OpticsConfig = new ScanOpticsConfigState
                {
                    ID = 1,
                    CubeCreatedAt = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Local),
                    Objective = new ObjectiveState { ID = 2, Name = "10x", MagnificationCode = ObjectiveMagnificationCode.x10, MagnificationFactor = 0.5f, CorrectedFov_mm = new Solletra.Drawing.Sizes.SnSizeFState { Width = 1.753f, Height = 1.2948f } },
                    Cube = new CubeState(3, "Green/Red", new CubeColorStateSet { Color1 = green }),
                },
                ImageInfo = new ScanVesselImageInfoState
                {
                    VesselID = 12, ScanDateTime = _scan.ToDateTime(), Swell = new SwellState(new Swell(0, 1)), SwellSite = new SwellSiteState(new SwellSite(0)),
                    AcquiredAt = _scan.ToDateTime(), ImageType = ScanVesselImageTypeCode.PhaseSinglePlane, FileType = ImageFileTypeCode.TiffGray8, Size = new ImageSizeState(1408, 1040, 1.24f),
                },
            };
            _device.Route("soap:GetScanVesselImagePayload", body => Tuple.Create(200, Answer("GetScanVesselImagePayload", state)));
            // The share URI is built the same way the client builds it. Its path after
            // /IncuCyteWS/ becomes the fake's route key.
            var share = IcResUriMaker.CreateForRemoteDevice(_device.Descriptor).ScanVesselImage(id, ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType(), ImageFileTypeCode.TiffGray8);
            _device.Route(share.AbsolutePath.Substring("/IncuCyteWS/".Length), body => Tuple.Create(200, "TIFF"));

            var payload = _session.Stores().Images().GetScanVesselImagePayload(id, ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType(), null);

            // The image bytes come from the share file, while the stage position and cube come
            // from the SOAP metadata.
            Assert.Equal("TIFF", Encoding.UTF8.GetString(payload.ImageBytes));
            Assert.Equal("A2", payload.StagePosition);
            Assert.Equal("Green", payload.OpticsConfig.Cube.Colors[ColorChannelTypeCode.C1.ToColorChannelType()].OriginalName);
            // The first recorded request is the metadata call, so the metadata is fetched before
            // the file.
            Assert.Contains("<ColumnZeroBased>1</ColumnZeroBased>", _device.Requests.First().Item2);
        }

        // As Stored with a job open: a mask's payload comes from the device's api/Payloads in the site's
        // untyped answer (WebResponse<JobImagePayload>, type names on), its labels from the job's folder on the web share.
        [Fact]
        public void JobMaskPayloadComesFromTheDevicesUntypedAnswerWithItsLabels()
        {
            // Job task 1 wraps the image stack identifier for vessel 12, well 0,0.
            var id = new JobTaskIdentifier(new ScanVesselImageStackIdentifier(12, _scan, new Swell(0, 0), new SwellSite(0)), 1);
            var mask = new BaColor1MaskImageType();
            // The stored payload has a C1 result whose parts are null. Its labels are not in the
            // JSON; they must come from the share.
            var stored = new JobImagePayload<IBasicColorObject, IBasicColorMetrics>(new JobImageInfoState { Size = new ImageSizeState(64, 48, 1.24f) }, "A1, 1 of 1",
                new AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>(AlysChannelTypeCode.C1, null, null, null, null, null));
            var settings = new JsonSerializerSettings();
            SnJson.SetSerializerSettingsDefaultsForWebApiResponse(settings);
            // The answer is serialized as the non-generic WebResponse<JobImagePayload> with type
            // names, so the client must turn it into the generic payload it asked for.
            _device.Route("api/Payloads/GetImagePayload", body => Tuple.Create(200, JsonConvert.SerializeObject(new WebResponse<JobImagePayload> { Data = stored }, settings)));
            // The labels URI is built from the stack identifier, the mask type and the labeled
            // 32-bit TIFF file type.
            var labels = IcResUriMaker.CreateForRemoteDevice(_device.Descriptor).JobImageTypical(new ImageStackIdentifier(id), mask, ImageFileTypeCode.TiffLabeled32);
            _device.Route(labels.AbsolutePath.Substring("/IncuCyteWS/".Length), body => Tuple.Create(200, "TIFF"));

            var payload = _session.Stores().Images().GetImagePayload<IBasicColorObject, IBasicColorMetrics>(id, mask);

            Assert.Equal("A1, 1 of 1", payload.StagePosition);
            // The labels are filled from the share file, not from the JSON answer.
            Assert.Equal("TIFF", Encoding.UTF8.GetString(payload.TaskResult.Labels));
        }

        // On a Scratch Wound job: a later scan's task needs the first scan's wound mask, its values
        // from the device's Standard service, its mask from the job's SWIM folder on the web share.
        [Fact]
        public void LaterScratchWoundTaskLoadsTheFirstScansWoundMaskFromTheDevice()
        {
            var info = new JobImageInfoState { Size = new ImageSizeState(64, 48, 1.24f) };
            var stored = new SwInitialWoundMaskImagePayload
            {
                ImageInfo = info, StagePosition = "A2, 1 of 1", Objects = new List<PhaseObject> { new PhaseObject(1, true, 20, 0.1f, 0, 40) },
                TaskResult = new SwInitialWoundMaskTaskResultState { RelativeWoundDensityThreshold = 1, RelativeWoundDensityBias = 0, PassFilterObjectCount = 1 },
            };
            _device.Route("soap:GetScratchWoundInitialWoundMaskImagePayload", body => Tuple.Create(200, Answer("GetScratchWoundInitialWoundMaskImagePayload", stored)));
            // The mask URI is built from job ID 3, well 0,1 and site 0.
            var mask = IcResUriMaker.CreateForRemoteDevice(_device.Descriptor).SwimImage(3, new Swell(0, 1), new SwellSite(0));
            _device.Route(mask.AbsolutePath.Substring("/IncuCyteWS/".Length), body => Tuple.Create(200, "TIFF"));

            var payload = _session.Stores().Images().GetSwInitialWoundMaskImagePayload(3, new Swell(0, 1), new SwellSite(0));

            Assert.Equal("TIFF", Encoding.UTF8.GetString(payload.Mask));
            Assert.Equal(1, payload.TaskResult.RelativeWoundDensityThreshold);
            // The object's last constructor argument, 40, comes back as its MeanBrightness.
            Assert.Equal(40, payload.Objects.Single().MeanBrightness);
            Assert.Equal("A2, 1 of 1", payload.StagePosition);
            Assert.Contains("<ColumnZeroBased>1</ColumnZeroBased>", _device.Requests.First().Item2);
            // The share file is requested last, after the SOAP values. The route key A2-1 is the
            // one-based row-letter, column and site name of well 0,1, site 0.
            Assert.Equal("Jobs/3/SWIM/A2-1.tif", _device.Requests.Last().Item1);
        }

        // On a device job: a job image's metadata and stage position come from the device's
        // Payloads route, named by the job task and the image type.
        [Fact]
        public void JobImagePayloadComesFromTheDevicesPayloadsRoute()
        {
            // Api answers the route's JSON with this lite payload.
            _device.Api("Payloads/GetImagePayloadLite", new JobImagePayloadLite { ImageInfo = new JobImageInfoState { Size = new ImageSizeState(1408, 1040, 1.24f) }, StagePosition = "A1, 1 of 1 [HT-1080]" });
            // Job ID 3 wraps the stack of vessel 2, and the body must carry JobID 3.
            var task = new JobTaskIdentifier(new ScanVesselImageStackIdentifier(2, _scan, new Swell(0, 0), new SwellSite(0)), 3);

            var lite = _session.Stores().Images().GetImagePayloadLite(task, new SwPhaseMaskImageType());

            Assert.Equal("A1, 1 of 1 [HT-1080]", lite.StagePosition);
            Assert.Equal(1408, lite.ImageInfo.Size.Width_pixels);
            var sent = _device.Requests.Single();
            // EndsWith is used because the recorded key carries the api/ prefix in front of the
            // registered route.
            Assert.EndsWith("api/Payloads/GetImagePayloadLite", sent.Item1);
            Assert.Contains("\"JobID\":3", sent.Item2);
        }

        // A note saved in the vessel details goes to the device with the documentation it was
        // edited from, and the device's stored documentation comes back.
        [Fact]
        public void SavedNoteGoesToTheDeviceWithItsBaseline()
        {
            // The device's stored documentation differs from the baseline only in its note and
            // version.
            var stored = new VesselDocumentationState { ID = 5, Label = "Plate A", Notes = "ann: seeded", Passage = 4, UserID = 3, Version = new byte[] { 0, 0, 0, 9 } };
            _device.Route("soap:UpdateDocumentation", body => Tuple.Create(200, Answer("UpdateDocumentation", stored)));
            var baseline = new VesselDocumentationState { ID = 5, Label = "Plate A", Notes = "", Passage = 4, UserID = 3, Version = new byte[] { 0, 0, 0, 8 } };
            // The update starts from the baseline and changes only the note.
            var update = new VesselDocumentation(baseline) { Notes = "ann: seeded" };

            // Both the edited documentation and the baseline it was edited from are sent in one
            // request.
            var back = _session.Stores().Vessels().UpdateDocumentation(update, baseline);

            Assert.Equal("ann: seeded", back.Notes);
            // The returned version is the device's, not the baseline's, so the caller holds what
            // the device stored.
            Assert.Equal(new byte[] { 0, 0, 0, 9 }, back.Version);
            var sent = _device.Requests.Single().Item2;
            Assert.Contains("<Notes>ann: seeded</Notes>", sent);
            // XmlSerializer writes byte arrays as base64 text, so the Version element is matched
            // in that form.
            Assert.Contains("<Version>AAAACA==</Version>", sent);
        }

        // A vessel's plate map is read from the device under its ID; an ID the device does
        // not know gives no map.
        [Fact]
        public void PlateMapIsReadFromTheDevice()
        {
            // A 2 by 3 map. The cell type must be added to the reference items before a well can
            // use it.
            var map = new PlateMap(2, 3);
            var cells = new CellType("HT-1080", "HT", System.Drawing.Color.Blue);
            map.ReferenceItemManager.Add(cells);
            map.WellSetEditor.LoadWells(new[] { new Swell(0, 0) });
            map.WellSetEditor.Add(new WellCellType(cells, 4, 5000, "cells/well"));
            // The info's MapHash is computed from these same bytes, so the hash and the bytes
            // agree.
            var bytes = map.ToBytes();
            // Only a body naming plate map 7 gets a Value. Any other ID gets a Succeeded answer
            // with no Value.
            _device.Route("soap:GetPlateMap", body => Tuple.Create(200, body.Contains("<plateMapID>7</plateMapID>")
                ? Answer("GetPlateMap", new PlateMapState { Bytes = bytes, Info = new PlateMapInfoState { ID = 7, MapHash = PlateMap.GetHash(bytes), MapHasCellType = true } })
                : FakeDevice.SoapEnvelope(StandardNs, "GetPlateMap", "<Status>Succeeded</Status>")));

            var loaded = _session.Stores().PlateMaps().GetPlateMap(7);

            Assert.Equal(7, loaded.Map.ID);
            Assert.True(loaded.MapHasCellType);
            Assert.Equal("HT-1080", loaded.Map.ReferenceItemManager.Items.OfType<CellType>().Single().Description);
            // For ID 8 the answer has no Value, and the store returns null rather than an empty
            // map.
            Assert.Null(_session.Stores().PlateMaps().GetPlateMap(8));
        }
    }
}
