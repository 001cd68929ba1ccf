using System.ComponentModel;
using System.Reflection;
using Microsoft.AspNet.SignalR.Client;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Client.Hubs
{
    /// <summary>
    /// Client side of one device hub. THub is the hub's server-side interface; its Description
    /// attribute names the hub on the device. The proxy is created on the connection before it is
    /// started, as SignalR requires.
    /// </summary>
    public abstract class HubProxyBase<THub>
    {
        protected HubProxyBase(HubConnection connection)
        {
            SnAssert.NotNull(connection);
            Connection = connection;
            Proxy = connection.CreateHubProxy(HubName);
        }

        public static string HubName
        {
            get { return typeof(THub).GetCustomAttribute<DescriptionAttribute>()?.Description ?? typeof(THub).Name.Substring(1); }
        }

        public HubConnection Connection { get; private set; }

        public IHubProxy Proxy { get; private set; }

        /// <summary>
        /// Invokes the hub method and waits for the device's response, which reports any failure.
        /// </summary>
        protected WebResponse CallHubMethod(string methodName, params object[] args)
        {
            return Proxy.Invoke<WebResponse>(methodName, args).GetAwaiter().GetResult();
        }

        protected WebResponse<T> CallHubMethod<T>(string methodName, params object[] args)
        {
            return Proxy.Invoke<WebResponse<T>>(methodName, args).GetAwaiter().GetResult();
        }
    }

    /// <summary>
    /// Base of the handlers for what a hub pushes to this client, through the hub's proxy.
    /// </summary>
    public abstract class HubClientBase
    {
        protected HubClientBase(IHubProxy hubProxy)
        {
            SnAssert.NotNull(hubProxy);
            HubProxy = hubProxy;
        }

        public IHubProxy HubProxy { get; private set; }
    }
}
