/*
 * Tests the public AutomationClient against a FakeDevice that answers routes with canned values or
 * thrown exceptions and records every request as a path and body pair. Connectable makes login
 * succeed. Each test then registers further routes and constructs a client, which connects at
 * once. It calls the client's methods and checks both the translated results and the JSON bodies
 * the client sent.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Solletra.IncuCyte.AutomationApi.Exceptions;
using Solletra.IncuCyte.Automations;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Users;
using Xunit;

namespace Solletra.IncuCyte.AutomationApi.Tests
{
    /// <summary>
    /// The public AutomationClient logs in to a device and drives it through the client
    /// library's IcAutomationClient and the device's api/utils and api/Automation routes.
    /// </summary>
    public class AutomationJobTests
    {
        private static DirectoryInfo LogDir => new DirectoryInfo(Path.GetTempPath());

        internal static void Connectable(FakeDevice device)
        {
            // Using the client assembly's own version as both the web and the minimum GUI version
            // keeps the device's requirement from ever exceeding the client's.
            var version = IncuCyteClientAssemblyVersion.GetVersion();
            // User ID 7 comes back later as the AutomationUserID in the CreateVessel body.
            device.Api("utils/connect", new ConnectState
            {
                WebVersion = new WebServiceVersion(version),
                MinimumGuiVersion = new IncuCyteVersion(version),
                UserLogin = new UserLoginState { User = new UserState { ID = 7, UserName = "robot" } },
                CurrentDeviceActivity = DeviceActivityTypeCode.Idle,
                DeviceErrorState = DeviceCriticalErrorState.DeviceNormal
            });
        }

        [Fact]
        public void AutomationClientDrivesTheDevice()
        {
            using (var device = new FakeDevice())
            {
                Connectable(device);
                // Routes given to Api omit the api/ prefix that Route and the recorded request
                // paths carry.
                device.Api("Automation/GetDrawerState", DrawerStatusTypeCode.Open);
                device.Api("Automation/GetAutomationDeviceStatus", new IcDeviceStatus { Activity = DeviceActivityTypeCode.StitchingImages, ActivityPercentComplete = 40 });
                device.Api("Automation/CreateVessel", 31);
                // The confluence route embeds vessel 31 and index 0, the same arguments
                // GetScanConfluence gets below.
                device.Api("Automation/GetScanConfluence/31/0", new object[]
                {
                    new { Image = "A1-1", Value = 0.2f },
                    new { Image = "A1-2", Value = 0.4f },
                    new { Image = "A1-3", Value = (float?)null }
                });
                device.ApiThrows("Automation/OpenDrawer", new Automations.Exceptions.AutomationModeException("Automation mode is off."));

                // The constructor logs in at once, so the connect route must be registered before
                // it runs.
                var client = new AutomationClient(device.Descriptor, "robot", "secret", LogDir);

                Assert.Equal(DrawerStateCode.Open, client.GetDrawerState());
                var status = client.GetDeviceStatus();
                // The device's StitchingImages activity reaches callers as OtherActivityCanScan.
                Assert.Equal(DeviceActivityCode.OtherActivityCanScan, status.Activity);
                Assert.Equal(40, status.ActivityPercentComplete);
                Assert.Equal(31, client.CreateVessel("plate", 0, 0));
                var confluence = client.GetScanConfluence(31, 0);
                Assert.Equal(new[] { "A1-1", "A1-2", "A1-3" }, confluence.AllConfluenceValues.Select(v => v.Image));
                // The null value is listed but left out of the mean: (0.2 + 0.4) / 2 = 0.3.
                Assert.Equal(0.3, confluence.MeanVesselConfluence, 3);
                // The device's Automations exception surfaces as the AutomationApi's exception of
                // the same name, and its text may sit in either its own or its base exception's
                // message.
                var refused = Assert.Throws<Exceptions.AutomationModeException>(() => client.OpenDrawer());
                Assert.Contains("Automation mode is off.", refused.GetBaseException().Message + refused.Message);

                // The connect body must carry the user name, the password passed through SnEncrypt
                // rather than as given, and the device descriptor as the session description.
                var login = JObject.Parse(device.Requests.First(r => r.Item1 == "api/utils/connect").Item2);
                Assert.Equal("robot", (string)login["User"]["UserName"]);
                Assert.Equal("secret".SnEncrypt(), (string)login["User"]["Password"]);
                Assert.Equal(device.Descriptor, (string)login["SessionDescription"]);
                var create = JObject.Parse(device.Requests.First(r => r.Item1 == "api/Automation/CreateVessel").Item2);
                Assert.Equal("plate", (string)create["VesselName"]);
                Assert.Equal(7, (int)create["AutomationUserID"]);
            }
        }

        [Fact]
        public void ConnectFailuresSurfaceAsTheLibrarysExceptions()
        {
            // A blank descriptor is refused with ArgumentException before any device is involved.
            Assert.Throws<ArgumentException>(() => new AutomationClient(" ", "robot", "secret", LogDir));

            using (var device = new FakeDevice())
            {
                // A 401 with an empty body on connect becomes an AutomationException naming the
                // user.
                device.Route("api/utils/connect", body => Tuple.Create(401, ""));
                var refused = Assert.Throws<AutomationException>(() => new AutomationClient(device.Descriptor, "robot", "wrong", LogDir));
                Assert.Contains("Login failed for user robot", refused.Message);

                // A device that demands a newer client is not connected to.
                device.Api("utils/connect", new ConnectState
                {
                    WebVersion = new WebServiceVersion(new Version(99, 0, 0, 0)),
                    MinimumGuiVersion = new IncuCyteVersion(new Version(99, 0, 0, 0)),
                    UserLogin = new UserLoginState { User = new UserState { ID = 7, UserName = "robot" } },
                    DeviceErrorState = DeviceCriticalErrorState.DeviceNormal,
                    CurrentDeviceActivity = DeviceActivityTypeCode.Idle
                });
                // The connect answer above reports version 99 for both versions, which puts the
                // device's minimum GUI version above this client's, so construction fails.
                Assert.Throws<AutomationException>(() => new AutomationClient(device.Descriptor, "robot", "secret", LogDir));
            }
        }
    }
}
