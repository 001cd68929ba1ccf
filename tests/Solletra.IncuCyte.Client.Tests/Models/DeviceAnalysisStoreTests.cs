/*
 * Checks that a session's analysis-definition and job stores send their calls to the device and
 * read its answers back. Definitions are listed over SOAP, while opening and removing one go
 * through JSON Web API routes. Typed shapes those JSON answers the way the device's site writes
 * them, so derived definition types survive the trip. Job launch and delete go over SOAP, and each
 * test asserts on both the results and the bodies the fake recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    /// <summary>
    /// A device session's analysis definitions and jobs, read and changed on the device.
    /// </summary>
    public class DeviceAnalysisStoreTests
    {
        /// <summary>
        /// Namespace the standard service's canned envelopes use.
        /// </summary>
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";

        private static IncuCyteDeviceClient Session(FakeDevice device)
        {
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceAnalysisStoreTests.prefs"), skipLoad: true);
            // The user is an administrator with ID 3; the delete request must carry ID 3 as the
            // deleting user.
            var ann = new User(new UserState { ID = 3, UserName = "ann", PermissionLevel = UserPermissionLevelTypeCode.Admin });
            return new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), ann, TimeSpan.Zero, prefs, null);
        }

        /// <summary>A Web API answer written as the device's site writes it: each object names its type.</summary>
        private static Tuple<int, string> Typed<T>(T data)
        {
            var settings = new JsonSerializerSettings();
            Solletra.RootNamespaceTypes.SnJson.SetSerializerSettingsDefaultsForWebApiResponse(settings);
            return Tuple.Create(200, JsonConvert.SerializeObject(new WebResponse<T> { Status = "Succeeded", Data = data }, settings));
        }

        /// <summary>
        /// A minimal Basic Analyzer definition. One cube and one user object are shared by the
        /// definition and its stack set, and the stack set's name is what the open assertion reads
        /// back.
        /// </summary>
        private static BaProcDefState Confluence()
        {
            var user = new UserState { ID = 2, UserName = "System", PermissionLevel = UserPermissionLevelTypeCode.Admin };
            var cube = new CubeState { ID = 2, Name = "No Fluor.", Colors = new CubeColorStateSet() };
            return new BaProcDefState
            {
                ID = 1, JobType = JobTypeCode.BasicAnalyzer, ObjectiveMagnificationType = ObjectiveMagnificationCode.x10, Cube = cube, User = user,
                Name = "Confluence", ProcDefUsageType = ProcDefUsageTypeCode.Standard, MicronsPerPixel = 1.24f, BuildTypeCode = IncuCyte.Models.Devices.BuildTypes.BuildTypeCode.Standard2Colors,
                StackSet = new ProcDefImageStackSetState
                {
                    ID = 1, Name = "Confluence images", Cube = cube, Magnification = ObjectiveMagnificationCode.x10, JobType = JobTypeCode.BasicAnalyzer,
                    User = user, Width_pixels = 1408, Height_pixels = 1040, MicronsPerPixel = 1.24f, Channels = new ImageChannelOnStateSet(),
                    ImageStacks = new List<ProcDefImageStackState>()
                }
            };
        }

        // The Manage view lists the device's definitions, opens one as its job type's definition and
        // removes it on the device.
        [Fact]
        public void DefinitionsAreListedOpenedAndRemovedOnTheDevice()
        {
            using (var device = new FakeDevice())
            {
                // Two search entries are listed in this order, and the assertion expects their
                // names in the same order.
                device.Route("soap:AllSearchProcDefs", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "AllSearchProcDefs",
                    "<Status>Succeeded</Status><Value><SearchProcDef><Name>Confluence</Name><JobType>BasicAnalyzer</JobType><ID>1</ID><CreatorID>2</CreatorID>"
                    + "<ProcDefUsageType>Standard</ProcDefUsageType><LastModified>2026-12-01T09:00:00</LastModified></SearchProcDef>"
                    + "<SearchProcDef><Name>Cell count</Name><JobType>BasicAnalyzer</JobType><ID>2</ID><CreatorID>3</CreatorID>"
                    + "<ProcDefUsageType>Standard</ProcDefUsageType><LastModified>2026-12-01T09:30:00</LastModified></SearchProcDef></Value>")));
                // The answer is declared as the base ProcDefState, so only the written type name
                // makes GetProcDef return a BaProcDef.
                device.Route("api/ProcDefs/GetProcDef", body => Typed<ProcDefState>(Confluence()));
                // Api registers the route without its api/ prefix; the recorded request key
                // carries the prefix, as the RemoveProcDef assertion shows.
                device.Api("ProcDefs/RemoveProcDef", true);
                var store = Session(device).Stores().ProcDefs();

                Assert.Equal(new[] { "Confluence", "Cell count" }, store.AllSearchProcDefs().Select(p => p.Name));
                var pd = store.GetProcDef(1);
                Assert.IsType<BaProcDef>(pd);
                Assert.Equal("Confluence images", pd.StackSet.Name);
                store.RemoveProcDef(2);

                // The JSON request bodies name the definition's ID as ProcDefId, one request per
                // call.
                Assert.Contains("\"ProcDefId\":1", device.Requests.Single(r => r.Item1 == "api/ProcDefs/GetProcDef").Item2);
                Assert.Contains("\"ProcDefId\":2", device.Requests.Single(r => r.Item1 == "api/ProcDefs/RemoveProcDef").Item2);
            }
        }

        // A launched job reaches the device with its vessel, definition and scan times, and the
        // status view's delete names the deleting user.
        [Fact]
        public void JobIsLaunchedAndDeletedOnTheDevice()
        {
            using (var device = new FakeDevice())
            {
                device.Route("soap:AddNewJob", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "AddNewJob", "<Status>Succeeded</Status><Value>7</Value>")));
                device.Route("soap:DeleteAlysJob", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "DeleteAlysJob", "<Status>Succeeded</Status>")));
                var session = Session(device);
                // The scope has one scan time and one well at row 0, column 0; the scan time must
                // reach the AddNewJob body.
                var scope = new JobScopeState
                {
                    TimeScope = new JobTimeScopeState { ScanTimes = new List<DateTime> { new DateTime(2026, 12, 1, 10, 0, 0) } },
                    SpaceScope = new List<SwellState> { new SwellState(0, 0) }
                };
                // In the arguments, 1 is sent as the ProcDefID and 12 as the VesselID, as the
                // assertions below check.
                var job = new NewJob(JobTypeCode.BasicAnalyzer, JobTypeCode.BasicAnalyzer.ToJobType().CurrentEngineVersion, session.User, "Confluence of A1",
                    null, scope, 1, 12, null, null, new DateTime(2026, 12, 2));

                // The device's Value of 7 comes back as the new job's ID and is then used for the
                // delete.
                Assert.Equal(7, session.Stores().Jobs().AddNewJob(job));
                session.Stores().Jobs().Delete(7, session.User);

                var added = device.Requests.Single(r => r.Item1 == "soap:AddNewJob").Item2;
                Assert.Contains("<JobType>BasicAnalyzer</JobType>", added);
                Assert.Contains("<ProcDefID>1</ProcDefID>", added);
                Assert.Contains("<VesselID>12</VesselID>", added);
                // The scan time is written in ISO date-time form inside the SOAP body.
                Assert.Contains("2026-12-01T10:00:00", added);
                var deleted = device.Requests.Single(r => r.Item1 == "soap:DeleteAlysJob").Item2;
                Assert.Contains("<jobID>7</jobID>", deleted);
                Assert.Contains("<deletingUserID>3</deletingUserID>", deleted);
            }
        }

        // A failure the device reports while opening a definition reaches the caller as the device's
        // exception rather than as an empty definition.
        [Fact]
        public void DefinitionTheDeviceCannotReadIsRefused()
        {
            using (var device = new FakeDevice())
            {
                // ApiThrows makes the route fail with this exception's message instead of
                // returning data.
                device.ApiThrows("ProcDefs/GetProcDef", new InvalidOperationException("no definition 9"));

                // Any exception type passes; only the message text is required to reach the
                // caller.
                var ex = Assert.ThrowsAny<Exception>(() => Session(device).Stores().ProcDefs().GetProcDef(9));
                Assert.Contains("no definition 9", ex.Message);
            }
        }
    }
}
