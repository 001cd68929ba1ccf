/*
 * Drives a device session against a FakeDevice that answers SOAP operations with canned envelopes,
 * then checks both what each store returns and what the session sent. Each test first registers
 * answers by operation name through Soap, then builds a session for user ID 3 named ann through
 * Session and calls one store. Afterwards it reads device.Requests, a list of operation name and
 * body pairs, to check the parameters sent, including the user's ID or name where a store attaches
 * it.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Client.Stores.RemoteDeviceClients;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    /// <summary>
    /// The device screens' reads and writes of a device session, answered by the device's Standard
    /// service as the site serves it.
    /// </summary>
    public class DeviceScreenStoreTests
    {
        /// <summary>
        /// Soap wraps every canned answer in this namespace, so the client finds each result
        /// element under the Standard service's namespace.
        /// </summary>
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";

        private static IncuCyteDeviceClient Session(FakeDevice device)
        {
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceScreenStoreTests.prefs"), skipLoad: true);
            // The user is ID 3 named ann; assertions look for exactly these values (userID 3,
            // userName ann) in request bodies, so changing them means changing those checks too.
            return new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);
        }

        private static void Soap(FakeDevice device, string operation, string resultXml)
        {
            // Every request for the operation gets status 200 and the result XML inside an
            // envelope. Registering the same operation again replaces the earlier answer, which
            // the licence test relies on to switch from acceptance to refusal.
            device.Route("soap:" + operation, body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, operation, resultXml)));
        }

        /// <summary>The scan history's calendar and a scan's layout come from the device.</summary>
        [Fact]
        public void ScanHistoryReadsTheDevicesScanCalendarAndScan()
        {
            using (var device = new FakeDevice())
            {
                // All three operations are routed before any call; each answer's Value holds the
                // list or object the scan store hands back.
                Soap(device, "AllScanYears", "<Status>Succeeded</Status><Value><int>2026</int></Value>");
                Soap(device, "AllScanTimes", "<Status>Succeeded</Status><Value><dateTime>2026-12-02T10:00:00</dateTime></Value>");
                Soap(device, "GetScan", "<Status>Succeeded</Status><Value><ScanDateTime>2026-12-02T10:00:00</ScanDateTime>"
                    + "<ScanLayout><ID>3</ID><Trays /></ScanLayout><ReferenceScanLayoutID>3</ReferenceScanLayoutID></Value>");
                var scans = Session(device).Stores().Scans();

                Assert.Equal(new[] { 2026 }, scans.AllScanYears());
                // AllScanTimes takes the year, month and day as separate parameters; the body
                // check below confirms the day went out as its own element.
                Assert.Equal(new[] { new DateTime(2026, 12, 2, 10, 0, 0) }, scans.AllScanTimes(2026, 12, 2));
                // Last is the AllScanTimes request because it is the most recent call.
                Assert.Contains("<day>2</day>", device.Requests.Last().Item2);
                // The returned scan's time comes from the answer's ScanDateTime element, so 10:00
                // there gives Hour24 10.
                var scan = scans.GetScan(new ScanDateTime(new DateTime(2026, 12, 2, 10, 0, 0)));
                Assert.Equal(3, scan.ReferenceScanLayoutID);
                Assert.Equal(10, scan.ScanDateTime.Hour24);
            }
        }

        /// <summary>
        /// The device's cubes and objectives; only an installed objective can be chosen,
        /// and the device is asked once.
        /// </summary>
        [Fact]
        public void OnlyInstalledObjectivesOfTheDeviceAreValid()
        {
            using (var device = new FakeDevice())
            {
                // Objective 10x has InstalledPositionID 2 and 20x has 0; ValidObjectives keeps
                // only 10x, so position 0 counts as not installed for this answer.
                Soap(device, "GetAllCubesAndObjectives", "<Status>Succeeded</Status>"
                    + "<Cubes><CubeState><ID>2</ID><Name>No Fluor. Model 4460</Name><Colors /></CubeState></Cubes><Objectives>"
                    + "<ObjectiveState><CorrectedFov_mm><Width>1.753</Width><Height>1.2948</Height></CorrectedFov_mm><ID>2</ID><MagnificationCode>x10</MagnificationCode><MagnificationFactor>0.5</MagnificationFactor><Name>10x</Name><InstalledPositionID>2</InstalledPositionID></ObjectiveState>"
                    + "<ObjectiveState><CorrectedFov_mm><Width>0.87</Width><Height>0.64</Height></CorrectedFov_mm><ID>1</ID><MagnificationCode>x20</MagnificationCode><MagnificationFactor>1</MagnificationFactor><Name>20x</Name><InstalledPositionID>0</InstalledPositionID></ObjectiveState>"
                    + "</Objectives>");
                var referenceData = Session(device).Stores().ReferenceData();

                Assert.Equal(new[] { "10x", "20x" }, referenceData.AllObjectives().Select(o => o.Name));
                Assert.Equal(new[] { "10x" }, referenceData.ValidObjectives().Select(o => o.Name));
                Assert.Equal("No Fluor. Model 4460", referenceData.AllCubes().Single().Name);
                // The cube's Colors element is empty, so there are no cube colours to gather.
                Assert.Empty(referenceData.AllCubeColors());
                // Four reads, one request: the store keeps the cubes and objectives after the
                // first call, and a change that fetches again on each read fails here.
                Assert.Single(device.Requests);
            }
        }

        /// <summary>The active objective is set on the device in the name of the session's user.</summary>
        [Fact]
        public void SetActiveObjectiveNamesTheObjectiveAndTheUser()
        {
            using (var device = new FakeDevice())
            {
                Soap(device, "SetActiveObjective", "<Status>Succeeded</Status>");
                // Only ID, name, magnification code and field of view are set; the request is
                // checked for ID 2 sent as objID.
                var objective = new Objective(new ObjectiveState { ID = 2, Name = "10x", MagnificationCode = ObjectiveMagnificationCode.x10, CorrectedFov_mm = new SnSizeFState(1.7f, 1.3f) });

                Session(device).Stores().Schedules().SetActiveObjective(objective);

                // Single also proves the store sends exactly one request and fetches nothing
                // first.
                var body = device.Requests.Single().Item2;
                Assert.Contains("<objID>2</objID>", body);
                Assert.Contains("<userID>3</userID>", body);
            }
        }

        /// <summary>A licence file goes to the device with its signature; the device's refusal reaches the caller.</summary>
        [Fact]
        public void UpdateLicensesSendsTheFileAndReportsTheDevicesRefusal()
        {
            using (var device = new FakeDevice())
            {
                // One store instance serves both calls, so the second call meets the replaced
                // route below rather than a new session.
                var licenses = Session(device).Stores().Licenses();
                Soap(device, "UpdateLicenses", "<Status>Succeeded</Status>");
                licenses.UpdateLicenses(new byte[] { 1, 2, 3 }, new byte[] { 4 });
                var body = device.Requests.Single().Item2;
                // The three licence bytes travel as four base64 characters, the form XML
                // serialization gives a byte array; this operation names the user by name, not by
                // ID.
                Assert.Contains("<licenses>AQID</licenses>", body);
                Assert.Contains("<userName>ann</userName>", body);

                // Status Failed with a ShortMessage makes this store throw; ThrowsAny accepts any
                // exception type, so only the message is pinned.
                Soap(device, "UpdateLicenses", "<Status>Failed</Status><ShortMessage>The license signature is not valid.</ShortMessage>");
                var refused = Assert.ThrowsAny<Exception>(() => licenses.UpdateLicenses(new byte[] { 1 }, new byte[] { 9 }));
                Assert.Contains("The license signature is not valid.", refused.Message);
            }
        }

        /// <summary>The device's time and time zone, and its machine name for shutdown or restart.</summary>
        [Fact]
        public void DeviceTimeAndMachineNameComeFromTheStandardService()
        {
            using (var device = new FakeDevice())
            {
                // 36000000000 ticks of 100 ns are 3600 seconds, so the device reports a UTC offset
                // of one hour, as checked below.
                Soap(device, "GetDateTimeSummary", "<Status>Succeeded</Status><Value><StandardTimeZoneName>W. Europe Standard Time</StandardTimeZoneName>"
                    + "<DaylightSavingsTimeZoneName>W. Europe Daylight Time</DaylightSavingsTimeZoneName><UsesDaylightSavings>true</UsesDaylightSavings>"
                    + "<DaylightSavingsStart>2026-03-29T02:00:00</DaylightSavingsStart><DaylightSavingsStop>2026-10-25T03:00:00</DaylightSavingsStop>"
                    + "<UtcOffset_TimeSpanTicks>36000000000</UtcOffset_TimeSpanTicks><CreationDateTime>2026-12-13T10:30:00</CreationDateTime></Value>");
                Soap(device, "GetControllerMachineNameAppSetting", "<Status>Succeeded</Status><Value>INCUCYTE-7</Value>");
                var session = Session(device);

                // GeneralStore is built over the session's stores cast to
                // RemoteDeviceClientStoreSet, so this test depends on Stores returning that
                // concrete type.
                var pair = new GeneralStore((RemoteDeviceClientStoreSet)session.Stores()).GetDeviceLocalDateTimeSummaryPair();
                Assert.Equal("W. Europe Standard Time", pair.DeviceSummary.StandardTimeZoneName);
                Assert.Equal(TimeSpan.FromHours(1), new TimeSpan(pair.DeviceSummary.UtcOffset_TimeSpanTicks));
                // The machine name is read through AppSettings, from a separate operation from the
                // date-time summary.
                Assert.Equal("INCUCYTE-7", session.Stores().AppSettings().ControllerMachineName);
            }
        }

        /// <summary>The log entries of one day are the device's.</summary>
        [Fact]
        public void LogEntriesOfADayComeFromTheDevice()
        {
            using (var device = new FakeDevice())
            {
                Soap(device, "GetLogEntriesWithDateTime", "<Status>Succeeded</Status><Value><LogEntry><Entry>Scan complete</Entry>"
                    + "<DateTime>2026-12-02T10:05:00</DateTime><IsError>false</IsError><SourceTypeID>2</SourceTypeID></LogEntry></Value>");

                // The day is passed as midnight, and the request carries it unchanged as dt with
                // its midnight time.
                var entry = Session(device).Stores().LogEntries().GetLogEntries(new DateTime(2026, 12, 2)).Single();

                Assert.Equal("Scan complete", entry.Entry);
                Assert.Contains("<dt>2026-12-02T00:00:00</dt>", device.Requests.Single().Item2);
            }
        }
    }
}
