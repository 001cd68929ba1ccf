/*
 * Checks that a device session's archive stores reach the device through the fake's SOAP and file
 * routes and turn its answers into model objects. Each test starts a fake device and registers
 * canned answers keyed by operation or relative path. It then opens a session through Session,
 * calls one store, and asserts on both the parsed results and the request bodies the fake
 * recorded. The fake is disposed when its using block ends, so routes and recorded requests never
 * carry over between tests. The copy test also writes into a temporary folder and deletes that
 * folder's parent at the end.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    /// <summary>
    /// A device session's archive stores: the Archive tab's size estimate and new archive job go
    /// to the device's ArchiveJobs service, its list of device-attached archives comes from the
    /// DeviceArchives service.
    /// </summary>
    public class ArchiveStoresTests
    {
        /// <summary>
        /// Namespace the ArchiveJobs answers are enveloped in. The vessel-archival answer uses the
        /// standard service's namespace instead, so each canned answer carries the namespace of the
        /// service the store calls.
        /// </summary>
        private const string ArchiveJobsNs = "http://archive-service.example/IncuCyteWS/";
        /// <summary>
        /// One scan time in the element layout that the plan's ScanDirs lists use. It appears at
        /// the plan's top level and again under vessel 4, and its Hour24 of 10 is the value the
        /// plan assertion reads back.
        /// </summary>
        private const string ScanXml = "<ScanDateTimeState><Year>2026</Year><Month>12</Month><Day>1</Day><Hour24>10</Hour24><Minute>0</Minute></ScanDateTimeState>";

        private static IncuCyteDeviceClient Session(FakeDevice device)
        {
            // Each test class gets its own preferences path in the temp folder, so parallel
            // classes never share a preferences file.
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "ArchiveStoresTests.prefs"), skipLoad: true);
            // The session's user has ID 3, and the launch request must carry that ID as userID.
            return new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), new User(new UserState { ID = 3, UserName = "anna" }), TimeSpan.Zero, prefs, null);
        }

        // The estimate plan and database estimate of a vessel, then the archive job of it.
        [Fact]
        public void ArchiveTabEstimatesAndLaunchesAnArchiveJobOnTheDevice()
        {
            using (var device = new FakeDevice())
            {
                device.Route("soap:GetArchEstPlan", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "GetArchEstPlan",
                    "<Status>Succeeded</Status><Value><ScanDirs>" + ScanXml + "</ScanDirs><VesselDirs><VesselArchEstPlan><VesselID>4</VesselID><ScanDirs>" + ScanXml
                    + "</ScanDirs></VesselArchEstPlan></VesselDirs><AlysJobDirs /></Value>")));
                device.Route("soap:EstimateIncuCyteDbArchSize", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "EstimateIncuCyteDbArchSize",
                    "<Status>Succeeded</Status><Value><Size_bytes>892928</Size_bytes></Value>")));
                device.Route("soap:AddNewArchiveJob", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "AddNewArchiveJob",
                    "<Status>Succeeded</Status><Value>12</Value>")));
                // Vessel 4 is listed as not archived and vessel 5 is missing from the list. The
                // assertions below show that a requested vessel absent from NotArchivedVesselIDs
                // reads as archived successfully.
                device.Route("soap:GetVesselArchivalInfo", body => Tuple.Create(200, FakeDevice.SoapEnvelope("http://alviro.com/IncuCyteWS/", "GetVesselArchivalInfo",
                    "<Status>Succeeded</Status><Value><NotArchivedVesselIDs><int>4</int></NotArchivedVesselIDs></Value>")));
                var session = Session(device);
                var store = session.Stores().ArchiveJobs();

                // The tab's Archived column.
                var archival = session.Stores().Vessels().GetVesselArchivalInfo(new[] { 4, 5 });
                Assert.Equal(ArchivalStatusCode.NotArchived, archival.GetArchivalStatusCode(4));
                Assert.Equal(ArchivalStatusCode.ArchivedSuccessfully, archival.GetArchivalStatusCode(5));

                // The estimate plan and the database estimate are separate calls on the same
                // store, each sending vessel 4.
                var plan = store.GetArchSizeEstPlan(new[] { 4 });
                var db = store.EstimateIncuCyteDbArchSize(new[] { 4 });
                // The job type is converted from its code before the call, and the current user
                // comes from the session's Users store, so the request's userID is 3.
                store.LaunchNewArchiveJob("/media/anna/Run1", 3, "", ArchiveJobTypeCode.ViaClient.ToArchiveJobType(), session.Stores().Users().Current,
                    new[] { 4 }, 5000000, "DATA", false);

                Assert.Equal(4, plan.VesselDirs.Single().VesselID);
                Assert.Equal(10, plan.VesselDirs.Single().ScanDirs.Single().Hour24);
                // TaskCount has no element in the canned answer, so the plan derives it from the
                // parsed directories; changing the canned plan's shape changes the expected 3.
                Assert.Equal(3, plan.TaskCount);
                Assert.Equal(892928, db.Size_bytes);
                // Requests holds each call as its route key and body. Single also proves that the
                // launch was sent exactly once.
                string launch = device.Requests.Single(r => r.Item1 == "soap:AddNewArchiveJob").Item2;
                Assert.Contains("<archiveDir>/media/anna/Run1</archiveDir>", launch);
                Assert.Contains("<jobType>ViaClient</jobType>", launch);
                Assert.Contains("<userID>3</userID>", launch);
                Assert.Contains("<vesselIDs><int>4</int></vesselIDs>", launch);
            }
        }

        // The archives the device holds, as the DeviceArchives service lists them.
        [Fact]
        public void ArchiveTabListsTheDevicesArchives()
        {
            using (var device = new FakeDevice())
            {
                device.Route("soap:GetArchMaps", body => Tuple.Create(200, FakeDevice.SoapEnvelope("http://labdevice.example/IncuCyteWS/", "GetArchMaps",
                    "<Status>Succeeded</Status><Value><ArchMap><ArchiveJobID>5</ArchiveJobID><ArchiverName>anna</ArchiverName>"
                    + "<MapLocalArchiveUri>E:\\Archives\\Run1\\Run1.icarch</MapLocalArchiveUri><Vessels /><HasErrors>false</HasErrors><IsDemo>false</IsDemo></ArchMap></Value>")));

                // Single proves that the one ArchMap element becomes exactly one map.
                var map = Session(device).Stores().Archives().GetDeviceAttachedArchMaps().Single();

                Assert.Equal(5, map.ArchiveJobID);
                Assert.Equal("anna", map.ArchiverName);
                // The backslashes of the Windows path in the XML survive parsing unchanged.
                Assert.Equal(@"E:\Archives\Run1\Run1.icarch", map.MapLocalArchiveUri);
            }
        }

        // The processor copies the archive database the device made in the job's staging
        // folder; a staging file the device does not have fails the step.
        [Fact]
        public void ProcessorCopiesTheDevicesStagedArchiveFilesIntoTheArchiveFolder()
        {
            // A random eight-character suffix keeps repeated or parallel runs apart. The Run1
            // folder does not exist yet, so the copy has to create the folders it writes into.
            string archiveDir = Path.Combine(Path.GetTempPath(), "ArchiveStoresTests-" + Guid.NewGuid().ToString("N").Substring(0, 8), "Run1");
            using (var device = new FakeDevice())
            {
                device.Route("soap:MarkCopyIncuCyteDbTaskStarted", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "MarkCopyIncuCyteDbTaskStarted", "<Status>Succeeded</Status>")));
                device.Route("soap:DoCopyLicenseFilesTask", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ArchiveJobsNs, "DoCopyLicenseFilesTask", "<Status>Succeeded</Status>")));
                // The staged database is served from the job's temporary folder, keyed by job ID
                // 12. Its body is plain text so the copied file can be compared as a string.
                device.Route("ArchiveJobsTemp/12/ProgSolletra/DB/IncuCyteDB.sdf", body => Tuple.Create(200, "archive database"));
                var store = Session(device).Stores().ArchiveJobs();

                // The file lands under archiveDir at the same relative path it has under the job's
                // staging folder.
                store.DoCopyIncuCyteDbTask(12, archiveDir);

                Assert.Equal("archive database", File.ReadAllText(Path.Combine(archiveDir, "ProgSolletra", "DB", "IncuCyteDB.sdf")));
                // No route serves License.xml, so fetching it fails even though the
                // DoCopyLicenseFilesTask operation is routed. The store reports this as an
                // IncuCyteException whose message names the missing staging path.
                var x = Assert.ThrowsAny<IncuCyteException>(() => store.DoCopyLicenseFilesTask(12, archiveDir));
                Assert.Contains("ArchiveJobsTemp/12/SolletraFiles/Settings/License.xml", x.Message);
            }
            // Removes the random parent folder rather than only Run1. This line is skipped when an
            // earlier assertion throws.
            Directory.Delete(Path.GetDirectoryName(archiveDir), true);
        }
    }
}
