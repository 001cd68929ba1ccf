// Stand-in for the ASP.NET SignalR 2 server (Microsoft.AspNet.SignalR.Core): the hub contract and the
// client-side views a hub sends through. Only the members this project's hubs and managers call.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR.Hubs
{
    /// <summary>What the dispatcher hands every hub instance before it runs a call or an event.</summary>
    public interface IHub : IDisposable
    {
        HubCallerContext Context { get; set; }
        IHubCallerConnectionContext<dynamic> Clients { get; set; }
        IGroupManager Groups { get; set; }
        Task OnConnected();
        Task OnReconnected();
        Task OnDisconnected(bool stopCalled);
    }

    /// <summary>The name clients use for the hub; without it the class name is used.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class HubNameAttribute : Attribute
    {
        public HubNameAttribute(string hubName)
        {
            HubName = hubName;
        }

        public string HubName { get; }
    }

    /// <summary>One or more clients: Invoke calls the named client method on each.</summary>
    public interface IClientProxy
    {
        Task Invoke(string method, params object[] args);
    }

    /// <summary>Selects the clients of one hub; T is dynamic or the hub's client interface.</summary>
    public interface IHubConnectionContext<T>
    {
        T All { get; }
        T AllExcept(params string[] excludeConnectionIds);
        T Clients(IList<string> connectionIds);
        T Group(string groupName, params string[] excludeConnectionIds);
    }

    /// <summary>Inside a hub call: also the calling client and the state it sent with the call.</summary>
    public interface IHubCallerConnectionContext<T> : IHubConnectionContext<T>
    {
        T Caller { get; }
        dynamic CallerState { get; }
    }
}
