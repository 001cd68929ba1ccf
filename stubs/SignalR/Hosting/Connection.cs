// Stand-in for the ASP.NET SignalR 2 server (Microsoft.AspNet.SignalR.Core): one client connection, its
// message buffer with cursors, its groups, and the registry that times out connections that went away.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Hosting
{
    internal sealed class Connection
    {
        /// <summary>Messages kept for a client that has not yet acknowledged them by its cursor.</summary>
        private const int MaxBuffered = 1000;

        private readonly List<KeyValuePair<long, JToken>> _messages = new List<KeyValuePair<long, JToken>>();
        private readonly HashSet<string> _groups = new HashSet<string>(StringComparer.Ordinal);
        private long _last;
        private bool _groupsChanged;
        private TaskCompletionSource<bool> _signal = new TaskCompletionSource<bool>();

        public Connection(Dictionary<string, string> hubs)
        {
            Hubs = hubs;
        }

        public string Id { get; } = Guid.NewGuid().ToString();

        public string Token { get; } = Guid.NewGuid().ToString("N");

        /// <summary>Hub name as the server names it, to the name the client asked for.</summary>
        public Dictionary<string, string> Hubs { get; }

        /// <summary>Query string of the connect request; hub events outside a request see it.</summary>
        public NameValueCollection Query { get; set; } = new NameValueCollection();

        public bool Connected { get; set; }

        public bool Ended { get; private set; }

        /// <summary>Requests of this connection now held open (polls, event streams).</summary>
        public int Active;

        public DateTime LastSeen { get; set; } = DateTime.UtcNow;

        public string Cursor
        {
            get { lock (_messages) return _last.ToString(CultureInfo.InvariantCulture); }
        }

        public void Enqueue(JToken message)
        {
            lock (_messages)
            {
                _messages.Add(new KeyValuePair<long, JToken>(++_last, message));
                if (_messages.Count > MaxBuffered)
                    _messages.RemoveAt(0);
            }
            Wake();
        }

        public bool InGroup(string key)
        {
            lock (_messages) return _groups.Contains(key);
        }

        public void SetGroup(string key, bool member)
        {
            lock (_messages)
            {
                if (member ? _groups.Add(key) : _groups.Remove(key))
                    _groupsChanged = true;
            }
            Wake();
        }

        public void End()
        {
            Ended = true;
            Wake();
        }

        /// <summary>
        /// The messages after the client's cursor ("C" of the answer it last had; those up to it count as
        /// received and are dropped), waiting up to <paramref name="wait"/> for one to arrive. The answer
        /// carries the new cursor, "G" (the groups token) when the groups changed, "D" once the connection ended.
        /// </summary>
        public async Task<JObject> Receive(string cursor, TimeSpan wait)
        {
            long after;
            long.TryParse(cursor, NumberStyles.Integer, CultureInfo.InvariantCulture, out after);
            var until = DateTime.UtcNow + wait;
            while (true)
            {
                Task signal;
                lock (_messages)
                {
                    _messages.RemoveAll(m => m.Key <= after);
                    var left = until - DateTime.UtcNow;
                    if (_messages.Count > 0 || _groupsChanged || Ended || left <= TimeSpan.Zero)
                        return Batch();
                    signal = _signal.Task;
                }
                await Task.WhenAny(signal, Task.Delay(until - DateTime.UtcNow > TimeSpan.Zero ? until - DateTime.UtcNow : TimeSpan.Zero)).ConfigureAwait(false);
            }
        }

        private JObject Batch()
        {
            var batch = new JObject
            {
                ["C"] = _last.ToString(CultureInfo.InvariantCulture),
                ["M"] = new JArray(_messages.Select(m => m.Value))
            };
            if (_groupsChanged)
            {
                batch["G"] = JsonConvert.SerializeObject(new { Id, Groups = _groups });
                _groupsChanged = false;
            }
            if (Ended)
                batch["D"] = 1;
            return batch;
        }

        private void Wake()
        {
            TaskCompletionSource<bool> signal;
            lock (_messages)
            {
                signal = _signal;
                _signal = new TaskCompletionSource<bool>();
            }
            signal.TrySetResult(true);
        }
    }

    /// <summary>
    /// The live connections, by connection token. A connection with no request open for longer than
    /// <see cref="DisconnectTimeout"/> is dropped and its hubs see OnDisconnected(false).
    /// </summary>
    internal static class Connections
    {
        public static readonly TimeSpan KeepAlive = TimeSpan.FromSeconds(10);
        public static readonly TimeSpan KeepAliveTimeout = TimeSpan.FromSeconds(20);
        public static readonly TimeSpan DisconnectTimeout = TimeSpan.FromSeconds(30);
        /// <summary>How long a poll is held; the .NET client gives a request up after 100 s.</summary>
        public static readonly TimeSpan ConnectionTimeout = TimeSpan.FromSeconds(60);

        private static readonly ConcurrentDictionary<string, Connection> _byToken = new ConcurrentDictionary<string, Connection>();
        private static readonly Timer _sweep = new Timer(Sweep, null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));

        public static IEnumerable<Connection> All
        {
            get { return _byToken.Values; }
        }

        public static Connection Add(Dictionary<string, string> hubs)
        {
            var connection = new Connection(hubs);
            _byToken[connection.Token] = connection;
            return connection;
        }

        public static Connection Find(string token)
        {
            Connection connection;
            return token != null && _byToken.TryGetValue(token, out connection) ? connection : null;
        }

        public static Connection FindById(string connectionId)
        {
            return _byToken.Values.FirstOrDefault(c => c.Id == connectionId);
        }

        /// <summary>Drops the connection and, once it had connected, tells its hubs.</summary>
        public static Task Remove(Connection connection, bool stopCalled)
        {
            Connection removed;
            if (!_byToken.TryRemove(connection.Token, out removed))
                return Task.FromResult(0);
            connection.End();
            return connection.Connected ? HubDispatcher.Raise(connection, hub => hub.OnDisconnected(stopCalled)) : Task.FromResult(0);
        }

        public static string GroupKey(string hubName, string groupName)
        {
            return hubName + "." + groupName;
        }

        private static void Sweep(object state)
        {
            var now = DateTime.UtcNow;
            foreach (var connection in _byToken.Values.Where(c => c.Active == 0 && now - c.LastSeen > DisconnectTimeout).ToList())
            {
                Remove(connection, false).ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
            }
        }
    }
}
