/*
 * Runs a plate map save end to end against an in-process fake device. A device client reads a scan
 * vessel from SOAP answers, and a vessel information view model creates a plate map through a
 * mocked service. Saving then sends the documentation through the client's store, so the recorded
 * request body can be checked. Each test gets its own fake device, which is disposed after it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// A plate map made in the vessel details is saved on the device with the vessel's
    /// documentation.
    /// </summary>
    public class PlateMapSaveTests : IDisposable
    {
        /// <summary>
        /// Namespace of the SOAP bodies and of the values serialized into them.
        /// </summary>
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";
        private readonly FakeDevice _device = new FakeDevice();

        public void Dispose()
        {
            _device.Dispose();
        }

        /// <summary>
        /// Serializes the value under a Value element in the SOAP namespace, leaving out the XML
        /// declaration so it can sit inside the body. It then puts a Succeeded status before it and
        /// wraps both in an envelope for the given operation.
        /// </summary>
        private static string Answer(string operation, object value)
        {
            var xml = new StringBuilder();
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(value.GetType(), new XmlRootAttribute("Value") { Namespace = StandardNs }).Serialize(writer, value);
            return FakeDevice.SoapEnvelope(StandardNs, operation, "<Status>Succeeded</Status>" + xml);
        }

        // A map made with nothing else changed is sent with its bytes; the vessel then holds the
        // stored documentation, so a second save has the device's new version as its baseline.
        [Fact]
        public void CreatedPlateMapIsSavedWithTheDocumentation()
        {
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "PlateMapSaveTests.prefs"), skipLoad: true);
            // The client talks to the fake device through the device's descriptor.
            var session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(_device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);
            var dir = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            // The vessel answer comes from a sample file in a Models folder three levels above the
            // test assembly's folder.
            var vesselXml = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "Models", "TwoColourScanVessel.xml"));
            // This is what the device answers to the update: a new version and plate map ID 11,
            // which the vessel must take on after the save.
            var stored = new VesselDocumentationState { ID = 3, Label = "A549 two colours", Passage = 4, UserID = 2, Version = new byte[] { 0, 0, 0, 9 },
                PlateMap = new PlateMapState { Info = new PlateMapInfoState { ID = 11, MapHash = "stored" } } };
            // Routes match on the SOAP operation. Each answer is a 200 with a Succeeded status.
            _device.Route("soap:GetScanVessel", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "GetScanVessel", "<Status>Succeeded</Status><Value>" + vesselXml + "</Value>")));
            _device.Route("soap:UpdateDocumentation", body => Tuple.Create(200, Answer("UpdateDocumentation", stored)));
            var vessel = session.Stores().Vessels().GetScanVessel(3, new ScanDateTime(2026, 12, 3, 10, 0), false);

            var plateMaps = new Mock<IPlateMapsService>();
            // Stands in for the user making a map: a 2 by 3 map with one H460 cell type, at
            // passage 2 and 5000 cells/well, in well (0, 0). The map is attached to the vessel's
            // documentation, and the mock returns true as if the user confirmed.
            plateMaps.Setup(p => p.CreatePlateMap(It.IsAny<IPlateMapServices>(), vessel)).Returns(() =>
            {
                var map = new PlateMap(2, 3);
                var cells = new CellType("H460", "H460", System.Drawing.Color.Yellow);
                map.ReferenceItemManager.Add(cells);
                map.WellSetEditor.LoadWells(new[] { new Swell(0, 0) });
                map.WellSetEditor.Add(new WellCellType(cells, 2, 5000, "cells/well"));
                vessel.Documentation().MapRef = new PlateMapReference(map);
                return true;
            });
            var docApi = new Mock<IVesselDocumentationEditorApi>();
            docApi.Setup(a => a.PlateMapServices()).Returns(new Mock<IPlateMapServices>().Object);
            // The update goes through the real client store, so the request reaches the fake
            // device and the device's answer comes back.
            docApi.Setup(a => a.UpdateDocumentation(It.IsAny<VesselDocumentation>(), It.IsAny<VesselDocumentationState>()))
                .Returns((VesselDocumentation u, VesselDocumentationState b) => session.Stores().Vessels().UpdateDocumentation(u, b));
            var vm = ViewModelSource.Create<VesselInformationViewModel>();
            var services = ((ISupportServices)vm).ServiceContainer;
            services.RegisterService(new Mock<IWindowingService>().Object);
            services.RegisterService(new Mock<IViewService>().Object);
            services.RegisterService(new Mock<IAnalysisJobMessageService>().Object);
            services.RegisterService(plateMaps.Object);
            vm.CurrentUser = new User(2, "ann", null, UserPermissionLevelTypeCode.Admin, true, false);
            vm.VesselDocApi = docApi.Object;
            vm.Vessel = vessel;
            // There is no map before one is created.
            Assert.False(vm.PlateMapExists);

            vm.ShowCreatePlateMap();
            Assert.True(vm.PlateMapExists);
            vm.Save();

            // The last recorded request is the documentation update, and Item2 is its body.
            var sent = _device.Requests.Last().Item2;
            Assert.Contains("<PlateMap>", sent);
            Assert.Contains("<Bytes>", sent);
            Assert.Contains("<CellType>H460</CellType>", sent);
            // Passage 2 is the one given with the cell type in the map.
            Assert.Contains("<Passage>2</Passage>", sent);
            // The request carries the version the vessel held before saving, not the stored
            // version that comes back in the answer.
            Assert.Contains("<Version>WWpj7QK4nYo=</Version>", sent);
            // After the save the vessel holds the stored documentation, with its version and the
            // stored map's ID.
            Assert.Equal(new byte[] { 0, 0, 0, 9 }, vessel.Documentation().Version);
            Assert.Equal(11, vessel.Documentation().MapRef.ID);
        }
    }
}
