/*
 * Supplies the connection provider with the operations it needs. It logs in through an injected
 * delegate, reads the client version from the assembly, pings the device, classifies exceptions
 * and compares versions.
 */
using System;
using System.Net;
using Solletra.IncuCyte.Activities.Connections;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Models.UpdateAdvisor
{
    public class UpdateAdvisorConnectionProviderServices : IIncuCyteConnectionProviderServices
    {
        Func<UserLoginState, ConnectState> FuncConnectAndLogin { get; }

        public UpdateAdvisorConnectionProviderServices(Func<UserLoginState, ConnectState> funcConnectAndLogin)
        {
            // No null check is done here, so a null delegate only fails when ConnectAndLogin is
            // called.
            this.FuncConnectAndLogin = funcConnectAndLogin;
        }

        public ConnectState ConnectAndLogin(string deviceDescriptor, string userName, string userPasswordEncrypted)
        {
            // The password is passed through exactly as received; it is not processed here.
            var user = new UserState { UserName = userName, Password = userPasswordEncrypted };
            var p = new UserLoginState { User = user, SessionDescription = deviceDescriptor };

            return this.FuncConnectAndLogin(p);
        }

        public IncuCyteVersion GetClientVersion() => new IncuCyteVersion(AssemblyInformationalVersion.ClientVersionString);

        public bool IndicatesMissingWebMethod(Exception ex)
        {
            // This returns true only for a WebException with ProtocolError status whose response
            // is an HTTP 404. Any other exception, or a response that is not an HttpWebResponse,
            // gives false.
            return ex is WebException webEx
                && webEx?.Status == WebExceptionStatus.ProtocolError
                && (webEx.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound;
        }

        /// <summary>
        /// Both conditions must hold. For example, with client 2.0, minimum 1.5 and server 2.1 the
        /// result is true, but with server 1.9 the server is older than the client and the result
        /// is false.
        /// </summary>
        public bool IsVersionConnectable(IncuCyteVersion clientVersion, WebServiceVersion serverVersion, IncuCyteVersion minRequiredClientVersion)
            => clientVersion.IsEqualToOrNewerThan(minRequiredClientVersion) && serverVersion.IsEqualToOrNewerThan(clientVersion);

        public IPingReply PingIncuCyte(string deviceDescriptor)
        {
            return IncuCyteDeviceClient.PingIncuCyte(deviceDescriptor);
        }
    }
}
