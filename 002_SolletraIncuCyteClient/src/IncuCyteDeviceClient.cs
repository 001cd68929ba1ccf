using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Client.Stores.RemoteDeviceClients;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Client.WebServices.Requests;
using Solletra.IncuCyte.Hubs;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Devices.DateTimeManagement;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Stores;
using Solletra.OSes;
using Solletra.Reflections;
using Solletra.Win32.DateTimeManagement;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// A logged-in session with one device: who is logged in, the clock offset to the device and
    /// the handler for its Web API routes.
    /// </summary>
    public class IncuCyteDeviceClient : IncuCyteSession
    {
        public IncuCyteDeviceClient(IncuCyteDeviceUri deviceUri, User user, TimeSpan clockDiff, IncuCyteUserPreferences userPrefs, AuthorizationInfo authInfo)
            : base(userPrefs)
        {
            SnAssert.NotNull(deviceUri, user);
            DeviceUri = deviceUri;
            User = user;
            ClockDiff = clockDiff;
            AuthInfo = authInfo;
            RequestHandler = new WebApiRequestHandler(deviceUri.DeviceDescriptor, authInfo);
        }

        public IncuCyteDeviceUri DeviceUri { get; private set; }

        public string DeviceDescriptor
        {
            get { return DeviceUri.DeviceDescriptor; }
        }

        public User User { get; private set; }

        public TimeSpan ClockDiff { get; set; }

        public AuthorizationInfo AuthInfo { get; private set; }

        public WebApiRequestHandler RequestHandler { get; private set; }

        public override string SessionIdentifier
        {
            get { return DeviceDescriptor; }
        }

        public override string SessionDescriptor
        {
            get { return DeviceDescriptor; }
        }

        public override string Description
        {
            get { return DeviceDescriptor; }
        }

        public override SessionType SessionType
        {
            get { return SessionTypeCode.Device.ToSessionType(); }
        }

        public override string ToolTip
        {
            get { return SessionIdentifier; }
        }

        public override string HostMachineName
        {
            get { return DeviceUri.ServerName; }
        }

        public override string ToString()
        {
            return SessionIdentifier;
        }

        private RemoteDeviceClientStoreSet _stores;

        /// <summary>
        /// The device's stores, reached through its Web API routes with this session's token.
        /// </summary>
        public override IStoreSet Stores()
        {
            if (_stores == null)
                _stores = new RemoteDeviceClientStoreSet(DeviceDescriptor, AuthInfo, () => AuthInfo, User, ClockDiff);
            return _stores;
        }

        public override IAboutDeviceDetails AboutDeviceDetails()
        {
            var details = new GetAboutDeviceDetailsReq { DeviceDescriptor = DeviceDescriptor }.Do().Value;
            return new Solletra.IncuCyte.Models.Devices.AboutDeviceDetails(details.IncuCyteBuild, details.WebServiceVersion, details.DeviceDetails);
        }

        public override void IdentifyToMainCrashReport(StringBuilder sb, Func<IEnumerable<IScreen>> getAllScreens, bool withGui = true, int xmlIdent = 0)
        {
            var xversion = SnAssembly.GetCurrentProductVersion();
            DiagnosticReporter.AppendDevice(sb, getAllScreens, xversion.ToString(), SessionIdentifier, AboutDeviceDetails(), withGui, xmlIdent);
        }

        /// <summary>
        /// Shutdown and restart share the device's power-down route; the mode tells them apart.
        /// </summary>
        public override void Shutdown(string userName, int delay_ms)
        {
            PowerDown(userName, PowerDownModeCode.ShutDown, delay_ms);
        }

        public override void Restart(string userName, int delay_ms)
        {
            PowerDown(userName, PowerDownModeCode.Restart, delay_ms);
        }

        private void PowerDown(string userName, PowerDownModeCode mode, int delay_ms)
        {
            var request = new PowerDownRequest { UserName = userName, Mode = mode, Delay_MS = delay_ms };
            RequestHandler.PerformPost("device/reshut", request).GetAwaiter().GetResult();
        }

        public override void SetDynamicTimeZone(string userName, DynamicTimeZoneInformation tzi)
        {
            var request = new TimeZoneChangeRequest { UserName = userName, UpdatedTimeZone = tzi };
            RequestHandler.PerformPost("device/time/settimezone", request).GetAwaiter().GetResult();
        }

        public override void SetTime(string userName, DateTime dt)
        {
            var request = new DateTimeChangeRequest { UserName = userName, UpdatedDateTime = dt };
            RequestHandler.PerformPost("device/time/settime", request).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Asks the device's ConsoleUserHub whether a console user's GUI is connected to it.
        /// </summary>
        public override bool ConsoleGuiUserPresent()
        {
            var siteUrl = IncuCyteDeviceUri.CorrectServiceUrl(Properties.Settings.Default.Solletra_IncuCyte_Client_WebApi, DeviceDescriptor);
            using (var connection = new HubConnection(siteUrl))
            {
                var hub = connection.CreateHubProxy(Hubs.Clients.PowerDownCallbackClient.HubName);
                connection.Start().GetAwaiter().GetResult();
                var resp = hub.Invoke<WebResponse<bool>>(nameof(IConsoleUserHub.AreConsoleUsersConnected)).GetAwaiter().GetResult();
                new IcWebServicesResponseSuccessAsserter().AssertSuccess(resp);
                return resp.Data;
            }
        }

        /// <summary>
        /// Asks the device whether a client program runs on its controller.
        /// </summary>
        public override bool IsClientRunningOnController()
        {
            return new IsClientRunningOnControllerReq { DeviceDescriptor = DeviceDescriptor }.Do().Value;
        }

        public override bool IsValidControllerUpdateVersion(Version updaterVersion, string updaterProductVersion)
        {
            return new IsValidControllerUpdateVersionReq { DeviceDescriptor = DeviceDescriptor }.Do(updaterVersion, updaterProductVersion).Value;
        }

        public override void UpdateSoftware(User user, byte[] updater, byte[] signature, byte[] configuration)
        {
            new UpdateSoftwareReq { DeviceDescriptor = DeviceDescriptor }.Do(user.UserName, updater, signature, configuration);
        }

        /// <summary>
        /// Logs in through the device's utils/connect route. A refused login throws
        /// UnauthorizedAccessException.
        /// </summary>
        public static ConnectState ConnectAndLogin(string deviceDescriptor, string userName, string userPasswordEncrypted)
        {
            var loginState = new UserLoginState
            {
                User = new UserState { UserName = userName, Password = userPasswordEncrypted },
                SessionDescription = deviceDescriptor
            };
            var requests = new UtilityRequests(new WebApiRequestHandler(deviceDescriptor));
            return requests.ConnectAndLogin(loginState).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The session of a job processor started for the device: it logs in as the device's job
        /// processor user.
        /// </summary>
        public static IncuCyteDeviceClient CreateJobProcessorDeviceClient(string deviceDescriptor, IncuCyteUserPreferences userPrefs)
        {
            var login = new DoJobProcessorLoginReq { DeviceDescriptor = deviceDescriptor }.Do().Value;
            var user = new User(login.User);
            var authInfo = GenerateAuthenticationToken(deviceDescriptor, user.UserName, user.Password);
            return new IncuCyteDeviceClient(new IncuCyteDeviceUri(deviceDescriptor), user, TimeSpan.Zero, userPrefs, authInfo);
        }

        /// <summary>
        /// The session's Web API token. Stand-in for the device's token service: the device web site
        /// (006) hands out no token and checks none, so the token is empty and never expires.
        /// </summary>
        public static AuthorizationInfo GenerateAuthenticationToken(string deviceName, string userName, string password)
        {
            SnAssert.NotNullOrWhiteSpace(deviceName, userName);
            return new AuthorizationInfo { Token = null, ExpirationDate = DateTime.MaxValue };
        }

        /// <summary>
        /// The token of a device web service check (camera serial number and pass code instead of a
        /// user); the same stand-in as the user's token.
        /// </summary>
        public static AuthorizationInfo GenerateAuthenticationToken(string deviceName, string cameraSN, string passCodeString, string validationUrl)
        {
            SnAssert.NotNullOrWhiteSpace(deviceName, cameraSN);
            return new AuthorizationInfo { Token = null, ExpirationDate = DateTime.MaxValue };
        }

        /// <summary>
        /// Which logins the device accepts, from its Connections/GetDeviceLoginModes route.
        /// </summary>
        public static DeviceLoginModes GetDeviceLoginModes(string deviceDescriptor)
        {
            using (var req = new WebServices.Requests.Connections.GetDeviceLoginModesReq { DeviceDescriptor = deviceDescriptor })
            {
                return req.Do<DeviceLoginModes>(retrySpec: new Solletra.IO.RetrySpec(1, 0));
            }
        }

        /// <summary>
        /// A device older than 2020C serves only the older utils/connect route: its Connections
        /// routes answer 404.
        /// </summary>
        public static bool IsDevicePre2020C(string deviceDescriptor)
        {
            try
            {
                GetDeviceLoginModes(deviceDescriptor);
                return false;
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.ProtocolError && ex.Message.Contains(": 404 "))
            {
                return true;
            }
        }

        /// <summary>
        /// The kind of an archive job, read from the device's archive-job service.
        /// </summary>
        public static ArchiveJobTypeCode GetArchiveJobType(string deviceDescriptor, int archiveJobID)
        {
            var resp = new WebServices.Requests.GetArchiveJobTypeReq { DeviceDescriptor = deviceDescriptor }.Do(archiveJobID);
            return (ArchiveJobTypeCode)Enum.Parse(typeof(ArchiveJobTypeCode), resp.Value.ToString());
        }

        /// <summary>
        /// Pings the host part of the descriptor (the port is not part of a ping).
        /// </summary>
        public static IPingReply PingIncuCyte(string deviceDescriptor)
        {
            using (var ping = new Ping())
            {
                return new PingReplyAdapter(ping.Send(new IncuCyteDeviceUri(deviceDescriptor).ServerName, 3000));
            }
        }

        private class PingReplyAdapter : IPingReply
        {
            public PingReplyAdapter(PingReply reply)
            {
                Status = reply.Status;
            }

            public IPStatus Status { get; private set; }
        }

        /// <summary>
        /// Registers the console user of machineName for the device's restart and shutdown notices;
        /// disposing the returned client ends the registration.
        /// </summary>
        public static IDisposable RegisterPowerDownCallbackClient(string machineName, Guid clientGuid, Action<PowerDownRequest> handler)
        {
            return new Hubs.Clients.PowerDownCallbackClient(machineName, clientGuid, handler);
        }
    }
}
