using System;
using System.Net;
using System.Net.NetworkInformation;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// A logged-in session with one device: who is logged in, the clock offset to the device and
    /// the handler for its Web API routes.
    /// </summary>
    public class IncuCyteDeviceClient
    {
        public IncuCyteDeviceClient(IncuCyteDeviceUri deviceUri, User user, TimeSpan clockDiff, IncuCyteUserPreferences userPrefs, AuthorizationInfo authInfo)
        {
            SnAssert.NotNull(deviceUri, user);
            DeviceUri = deviceUri;
            User = user;
            ClockDiff = clockDiff;
            UserPrefs = userPrefs;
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

        public IncuCyteUserPreferences UserPrefs { get; private set; }

        public AuthorizationInfo AuthInfo { get; private set; }

        public WebApiRequestHandler RequestHandler { get; private set; }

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
