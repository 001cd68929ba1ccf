/*
 * Thin pass-through connection services: client version, connect-and-login, ping and version
 * compatibility are each forwarded to static helpers on IncuCyteVersion or IncuCyteDeviceClient,
 * and no state is kept between calls. Only exception classification has logic of its own.
 */
using System;
using Solletra.IncuCyte.Models.Devices;
using System.Net;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Activities.Connections;

namespace Solletra.IncuCyte.Client.Activities.Connections
{
    public class IncuCyteConnectionProviderServices : IIncuCyteConnectionProviderServices
    {

        #region IServices Members

        public IncuCyteVersion GetClientVersion()
        {
            return new IncuCyteVersion(IncuCyteClientAssemblyVersion.GetVersion());
        }

        public ConnectState ConnectAndLogin(string deviceDescriptor, string userName, string userPasswordEncrypted)
        {
            return IncuCyteDeviceClient.ConnectAndLogin(deviceDescriptor, userName, userPasswordEncrypted);
        }

        public bool IsVersionConnectable(IncuCyteVersion clientVersion, WebServiceVersion serverVersion, IncuCyteVersion minRequiredClientVersion)
        {
            return IncuCyteVersion.Connectable(clientVersion, serverVersion, minRequiredClientVersion);
        }

        public IPingReply PingIncuCyte(string deviceDescriptor)
        {
            return IncuCyteDeviceClient.PingIncuCyte(deviceDescriptor);
        }

        public bool IndicatesMissingWebMethod(Exception ex)
        {
            var wEx = ex as WebException;
            // True only for a WebException with ProtocolError status whose response is an
            // HttpWebResponse with status 404. A timeout, a 500, a non-HTTP response or a
            // non-WebException all give false.
            return wEx != null && wEx?.Status == WebExceptionStatus.ProtocolError && (wEx.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound;
        }


        #endregion
    }
}
