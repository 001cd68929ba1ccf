/*
 * Exercises the client's connect, device-version, backup and power-down paths against a FakeDevice
 * that answers only the routes each test registers. Every test scripts the device's replies, runs
 * the client code once, and then checks the outcome the client reports or the request bodies the
 * device logged. Registering a route again replaces its handler, so one FakeDevice can give
 * several answers in turn within a test. Routes that were never registered answer 404.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.Stores.RemoteDeviceClients;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Users;
using Xunit;

namespace Solletra.IncuCyte.AutomationApi.Tests
{
    /// <summary>
    /// The connect screens' ConnectThread reports each outcome of a login by its own event;
    /// the device client tells an older device by its missing Connections routes; the
    /// general store puts the device's three database backups into one archive.
    /// </summary>
    public class ConnectAndStoreTests
    {
        /// <summary>
        /// Builds the state the device's connect route returns. Both versions come from the client
        /// assembly's own version, so the connect test's first call ends in a completed login
        /// rather than a version mismatch. Only errorState varies between calls.
        /// </summary>
        private static ConnectState State(DeviceCriticalErrorState errorState)
        {
            var version = IncuCyteClientAssemblyVersion.GetVersion();
            return new ConnectState
            {
                WebVersion = new WebServiceVersion(version),
                MinimumGuiVersion = new IncuCyteVersion(version),
                UserLogin = new UserLoginState { User = new UserState { ID = 3, UserName = "ann" } },
                CurrentDeviceActivity = DeviceActivityTypeCode.Idle,
                DeviceErrorState = errorState
            };
        }

        /// <summary>
        /// Starts a fresh ConnectThread and returns a tag for the last event it raised, or null if
        /// it raised none. The tag is read as soon as Start returns, so the assertions rely on
        /// Start having raised its event by then. A new thread per call keeps handlers from earlier
        /// calls out of the result.
        /// </summary>
        private static string Outcome(FakeDevice device)
        {
            string outcome = null;
            var thread = new ConnectThread(device.Descriptor, "ann", "secret".SnEncrypt());
            // The completed event hands back the ConnectState the device sent, so the user name in
            // the tag shows that the device's answer got through.
            thread.ConnectCompleted += (s, cs) => outcome = "completed:" + cs.UserLogin.User.UserName;
            thread.LoginFailed += (s, e) => outcome = "login failed";
            thread.DeviceErrorState += (s, e) => outcome = "error:" + e.ErrorState;
            thread.FindFailed += (s, e) => outcome = "find failed";
            thread.ConnectFailed += (s, e) => outcome = "connect failed";
            thread.GuiDeviceVersionMismatch += (s, e) => outcome = "disallowed";
            thread.Start();
            return outcome;
        }

        [Fact]
        public void ConnectThreadRaisesOneEventPerOutcome()
        {
            using (var device = new FakeDevice())
            {
                device.Api("utils/connect", State(DeviceCriticalErrorState.DeviceNormal));
                Assert.Equal("completed:ann", Outcome(device));

                device.Api("utils/connect", State(DeviceCriticalErrorState.DPartitionMissing));
                Assert.Equal("error:DPartitionMissing", Outcome(device));

                // A raw route rather than Api: status 401 with an empty body, which the thread
                // reports as a failed login.
                device.Route("api/utils/connect", body => Tuple.Create(401, ""));
                Assert.Equal("login failed", Outcome(device));
            }
        }

        [Fact]
        public void ADeviceWithoutTheConnectionsRoutesIsPre2020C()
        {
            using (var device = new FakeDevice())
            {
                // No route is registered yet, so the Connections route answers 404 and the device
                // counts as older.
                Assert.True(IncuCyteDeviceClient.IsDevicePre2020C(device.Descriptor));

                // Once that route answers, the same descriptor no longer counts as older, and its
                // login modes read back as they were sent.
                device.Api("Connections/GetDeviceLoginModes", new DeviceLoginModes { AllowWinAuth = true });
                Assert.False(IncuCyteDeviceClient.IsDevicePre2020C(device.Descriptor));
                Assert.True(IncuCyteDeviceClient.GetDeviceLoginModes(device.Descriptor).AllowWinAuth);
            }
        }

        /// <summary>
        /// The device zips its three database backups and names where to download the zip; the
        /// store fetches it to the file asked for and has the device remove its copy.
        /// </summary>
        [Fact]
        public void BackupDatabasesFetchesTheDevicesBackupZip()
        {
            const string ServiceNs = "http://labdevice.example/IncuCyteWS/";
            // A unique file under the temp folder, deleted in finally even when an assertion
            // fails; File.Delete does nothing if the backup was never written.
            var zipPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            try
            {
                using (var device = new FakeDevice())
                {
                    // The download address the device names points back at the fake device itself,
                    // so the store's download lands on the zip route registered below.
                    var url = "http://" + device.Descriptor + "/IncuCyteWS/Util/IncuCyteDbBackup.zip";
                    device.Route("soap:PrepareDatabaseBackup", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ServiceNs, "PrepareDatabaseBackup", url)));
                    device.Route("Util/IncuCyteDbBackup.zip", body => Tuple.Create(200, "three backups"));
                    device.Route("soap:CleanupDatabaseBackup", body => Tuple.Create(200, FakeDevice.SoapEnvelope(ServiceNs, "CleanupDatabaseBackup", "")));

                    new GeneralStore(new RemoteDeviceClientStoreSet(device.Descriptor, null, null)).BackupDatabases(zipPath);

                    // The first logged request is the prepare call, naming the device's descriptor
                    // as its server. The last carries the download address as fileName, so the
                    // device is told which copy to remove only after the download.
                    Assert.Contains("<connectionServerName>" + device.Descriptor + "</connectionServerName>", device.Requests.First().Item2);
                    Assert.Contains("<fileName>" + url + "</fileName>", device.Requests.Last().Item2);
                }
                // Read after the device is disposed, so the content can only come from the local
                // file the store wrote.
                Assert.Equal("three backups", File.ReadAllText(zipPath));
            }
            finally
            {
                File.Delete(zipPath);
            }
        }

        /// <summary>
        /// The desktop's device session powers the device down through its reshut route, and
        /// a refusal the device reports reaches the caller.
        /// </summary>
        [Fact]
        public void DeviceSessionPowersDownThroughTheDevice()
        {
            using (var device = new FakeDevice())
            {
                // skipLoad keeps any existing prefs file at that path from being read.
                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceSessionTest.prefs"), skipLoad: true);
                IncuCyteSession session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);
                device.Api("device/reshut", null);

                session.Shutdown("ann", 500);

                // Single fails the test unless exactly one reshut request arrived. Its JSON body
                // carries the power-down mode and the 500 ms delay given to Shutdown.
                var body = Newtonsoft.Json.Linq.JObject.Parse(device.Requests.Single(r => r.Item1 == "api/device/reshut").Item2);
                Assert.Equal((int)PowerDownModeCode.ShutDown, (int)body["Mode"]);
                Assert.Equal(500, (int)body["Delay_MS"]);

                // ThrowsAny lets the test pass whether the client rethrows the reported failure as
                // its own type or wraps it in another exception.
                device.ApiThrows("device/reshut", new InvalidOperationException("Scanning."));
                Assert.ThrowsAny<Exception>(() => session.Restart("ann", 0));
            }
        }
    }
}
