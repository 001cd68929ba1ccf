// Stand-in for the ASP.NET SignalR 2 server (Microsoft.AspNet.SignalR.Core): selecting a hub's clients and
// calling them (dynamically or through the hub's client interface), caller state, groups, hub contexts.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Hosting
{
    /// <summary>The clients of one hub; inside a hub call also the caller and its state.</summary>
    internal sealed class HubConnectionContext<T> : IHubCallerConnectionContext<T>
    {
        private readonly string _hubName;
        private readonly Connection _caller;
        private readonly CallerState _state;

        public HubConnectionContext(string hubName, Connection caller, CallerState state)
        {
            _hubName = hubName;
            _caller = caller;
            _state = state;
        }

        public T All
        {
            get { return Select(c => true); }
        }

        public T Caller
        {
            get { return Select(c => c == _caller); }
        }

        public dynamic CallerState
        {
            get { return _state; }
        }

        public T AllExcept(params string[] excludeConnectionIds)
        {
            return Select(c => !excludeConnectionIds.Contains(c.Id));
        }

        public T Clients(IList<string> connectionIds)
        {
            return Select(c => connectionIds.Contains(c.Id));
        }

        public T Group(string groupName, params string[] excludeConnectionIds)
        {
            var key = Connections.GroupKey(_hubName, groupName);
            return Select(c => c.InGroup(key) && !excludeConnectionIds.Contains(c.Id));
        }

        public HubConnectionContext<TClient> As<TClient>()
        {
            return new HubConnectionContext<TClient>(_hubName, _caller, _state);
        }

        private T Select(Func<Connection, bool> filter)
        {
            var target = new ClientTarget(_hubName, filter);
            if (typeof(T) == typeof(object))
                return (T)(object)new ClientProxy(target);
            return (T)new TypedClient(typeof(T), target).GetTransparentProxy();
        }
    }

    /// <summary>
    /// Queues a client method call ({"H": hub, "M": method, "A": arguments}) for every connection of the
    /// hub that the filter picks; each gets it with its next poll or on its event stream.
    /// </summary>
    internal sealed class ClientTarget
    {
        private readonly string _hubName;
        private readonly Func<Connection, bool> _filter;

        public ClientTarget(string hubName, Func<Connection, bool> filter)
        {
            _hubName = hubName;
            _filter = filter;
        }

        public Task Send(string method, object[] args)
        {
            var arguments = new JArray((args ?? new object[0]).Select(a => a == null ? JValue.CreateNull() : JToken.FromObject(a, HubDispatcher.Json)));
            foreach (var connection in Connections.All)
            {
                string clientHubName;
                if (!connection.Hubs.TryGetValue(_hubName, out clientHubName) || !_filter(connection))
                    continue;
                connection.Enqueue(new JObject { ["H"] = clientHubName, ["M"] = method, ["A"] = arguments.DeepClone() });
            }
            return Task.FromResult(0);
        }
    }

    /// <summary>Clients.All.someMethod(args) on a hub without a client interface.</summary>
    internal sealed class ClientProxy : DynamicObject, IClientProxy
    {
        private readonly ClientTarget _target;

        public ClientProxy(ClientTarget target)
        {
            _target = target;
        }

        public Task Invoke(string method, params object[] args)
        {
            return _target.Send(method, args);
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = _target.Send(binder.Name, args);
            return true;
        }
    }

    /// <summary>The hub's client interface: each of its methods sends a call of the same name.</summary>
    internal sealed class TypedClient : RealProxy
    {
        private readonly ClientTarget _target;

        public TypedClient(Type clientInterface, ClientTarget target)
            : base(clientInterface)
        {
            _target = target;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var sent = _target.Send(call.MethodName, call.Args);
            var returnType = ((MethodInfo)call.MethodBase).ReturnType;
            // A client-interface method that does not return Task still sends its call and gives
            // null here; the real SignalR 2 typed client refuses such an interface and throws when
            // the proxy is built.
            return new ReturnMessage(typeof(Task).IsAssignableFrom(returnType) ? sent : null, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// The state a client sent with its call ("S"); members set by the hub go back with the result.
    /// </summary>
    internal sealed class CallerState : DynamicObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _changed = new Dictionary<string, object>();

        public CallerState(JObject state)
        {
            if (state == null)
                return;
            foreach (var property in state.Properties())
            {
                var value = property.Value as JValue;
                _values[property.Name] = value != null ? value.Value : property.Value;
            }
        }

        public JObject Changes
        {
            get { return _changed.Count == 0 ? null : JObject.FromObject(_changed, HubDispatcher.Json); }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            _values.TryGetValue(binder.Name, out result);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            _values[binder.Name] = value;
            _changed[binder.Name] = value;
            return true;
        }
    }

    internal sealed class GroupManager : IGroupManager
    {
        private readonly string _hubName;

        public GroupManager(string hubName)
        {
            _hubName = hubName;
        }

        public Task Add(string connectionId, string groupName)
        {
            return Set(connectionId, groupName, true);
        }

        public Task Remove(string connectionId, string groupName)
        {
            return Set(connectionId, groupName, false);
        }

        private Task Set(string connectionId, string groupName, bool member)
        {
            Connections.FindById(connectionId)?.SetGroup(Connections.GroupKey(_hubName, groupName), member);
            return Task.FromResult(0);
        }
    }

    internal sealed class ConnectionManager : IConnectionManager
    {
        public IHubContext GetHubContext<T>() where T : IHub
        {
            return new HubContext<object>(HubCatalog.NameOf(typeof(T)));
        }

        public IHubContext<TClient> GetHubContext<T, TClient>() where T : IHub where TClient : class
        {
            return new HubContext<TClient>(HubCatalog.NameOf(typeof(T)));
        }
    }

    internal sealed class HubContext<T> : IHubContext, IHubContext<T>
    {
        public HubContext(string hubName)
        {
            Clients = new HubConnectionContext<T>(hubName, null, null);
            Groups = new GroupManager(hubName);
        }

        public IHubConnectionContext<T> Clients { get; }

        IHubConnectionContext<dynamic> IHubContext.Clients
        {
            get { return (IHubConnectionContext<object>)Clients; }
        }

        public IGroupManager Groups { get; }
    }
}
