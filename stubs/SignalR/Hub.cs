// Stand-in for the ASP.NET SignalR 2 server (Microsoft.AspNet.SignalR.Core): Hub, Hub<T>, the caller
// context, hub contexts, groups and GlobalHost.ConnectionManager.
using System.Collections.Specialized;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hosting;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;

namespace Microsoft.AspNet.SignalR
{
    /// <summary>
    /// Base of every hub. A new instance serves each call and each connect, reconnect or disconnect
    /// event, then is disposed.
    /// </summary>
    public abstract class Hub : IHub
    {
        public IHubCallerConnectionContext<dynamic> Clients { get; set; }

        public HubCallerContext Context { get; set; }

        public IGroupManager Groups { get; set; }

        public virtual Task OnConnected()
        {
            return Task.FromResult(0);
        }

        public virtual Task OnReconnected()
        {
            return Task.FromResult(0);
        }

        public virtual Task OnDisconnected(bool stopCalled)
        {
            return Task.FromResult(0);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>A hub whose clients are called through the interface T.</summary>
    public abstract class Hub<T> : Hub where T : class
    {
        public new IHubCallerConnectionContext<T> Clients
        {
            get { return ((HubConnectionContext<object>)base.Clients).As<T>(); }
        }
    }

    /// <summary>Who made the current call: the connection and the query string its request carried.</summary>
    public class HubCallerContext
    {
        public HubCallerContext(string connectionId, NameValueCollection queryString)
        {
            ConnectionId = connectionId;
            QueryString = queryString;
        }

        public string ConnectionId { get; }

        public NameValueCollection QueryString { get; }
    }

    /// <summary>Adds connections to, or removes them from, the groups of one hub.</summary>
    public interface IGroupManager
    {
        Task Add(string connectionId, string groupName);
        Task Remove(string connectionId, string groupName);
    }

    /// <summary>A hub's clients and groups, reached from outside any hub call.</summary>
    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }
        IGroupManager Groups { get; }
    }

    /// <summary>A hub's clients through their interface T, reached from outside any hub call.</summary>
    public interface IHubContext<T>
    {
        IHubConnectionContext<T> Clients { get; }
        IGroupManager Groups { get; }
    }

    public static class GlobalHost
    {
        public static IConnectionManager ConnectionManager { get; } = new ConnectionManager();
    }
}

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : IHub;
        IHubContext<TClient> GetHubContext<T, TClient>() where T : IHub where TClient : class;
    }
}
