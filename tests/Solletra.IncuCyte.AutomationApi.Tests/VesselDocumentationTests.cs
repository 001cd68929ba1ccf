/*
 * Checks that the automation client reads a vessel's documentation from its schedule vessel when
 * the device has no search vessel for it. AutomationJobTests.Connectable prepares the FakeDevice,
 * and every search-vessel request answers success without a value.
 */
using System;
using System.IO;
using Xunit;

namespace Solletra.IncuCyte.AutomationApi.Tests
{
    /// <summary>
    /// Vessel documentation: a vessel created by automation and not yet scanned is no search
    /// vessel, so its documentation is read from its schedule vessel.
    /// </summary>
    public class VesselDocumentationTests
    {
        private const string Ns = "http://alviro.com/IncuCyteWS/";

        [Fact]
        public void Documentation_of_a_created_vessel_not_yet_scanned_is_read_from_its_schedule_vessel()
        {
            using (var device = new FakeDevice())
            {
                AutomationJobTests.Connectable(device);
                device.Route("soap:GetSearchVessel", body => Tuple.Create(200, FakeDevice.SoapEnvelope(Ns, "GetSearchVessel", "<Status>Succeeded</Status>")));
                // Only a request naming vessel 31 gets documentation back; any other vessel gets
                // success with no value.
                device.Route("soap:GetOnDemandRescanScheduleVessel", body => Tuple.Create(200, body.Contains("<vesselID>31<")
                    ? FakeDevice.SoapEnvelope(Ns, "GetOnDemandRescanScheduleVessel", "<Status>Succeeded</Status><Value><Vessel><Documentation><ID>12</ID><Label>plate</Label>"
                        + "<Notes>Created from Vessel ID=1</Notes><CellType>HeLa</CellType><Passage>4</Passage><UserID>7</UserID><UserName>robot</UserName><Version>AAAAAAAAB9E=</Version></Documentation></Vessel></Value>")
                    : FakeDevice.SoapEnvelope(Ns, "GetOnDemandRescanScheduleVessel", "<Status>Succeeded</Status>")));

                var client = new AutomationClient(device.Descriptor, "robot", "secret", new DirectoryInfo(Path.GetTempPath()));

                var doc = client.GetVesselDocumentation(31);
                // VesselID is the ID asked for, 31, not the documentation's ID of 12, and Name
                // comes from the Label element.
                Assert.Equal(new object[] { 31, "plate", "HeLa", 4 }, new object[] { doc.VesselID, doc.Name, doc.CellType, doc.Passage });
                // Vessel 32 gets no value from either route, so the automation layer's own
                // VesselNotFoundException is thrown.
                Assert.Throws<Exceptions.VesselNotFoundException>(() => client.GetVesselDocumentation(32));
            }
        }
    }
}
