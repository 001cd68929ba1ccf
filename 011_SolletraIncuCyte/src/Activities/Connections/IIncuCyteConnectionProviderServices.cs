/*
 * Operations that IncuCyteConnectionProvider relies on: client version, connect and login, ping,
 * version compatibility, and missing web method detection. The provider reads the client version
 * once at construction and pings only after a failed connect.
 */
using System;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Activities.Connections
{
public interface IIncuCyteConnectionProviderServices
    {
        IncuCyteVersion GetClientVersion();
        ConnectState    ConnectAndLogin(string deviceDescriptor, string userName, string userPasswordEncrypted);
        IPingReply      PingIncuCyte(string deviceDescriptor);
        bool            IsVersionConnectable(IncuCyteVersion clientVersion, WebServiceVersion serverVersion, IncuCyteVersion minRequiredClientVersion);
        bool            IndicatesMissingWebMethod(Exception ex);
    }
}
