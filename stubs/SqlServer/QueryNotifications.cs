// Stand-in for SQL Server's query notifications, the part of Service Broker that SqlDependency uses: the queue that
// SqlDependency.Start creates, the subscription a command makes when it carries a notification request, and the
// QueryNotification message put on the queue once a committed INSERT, UPDATE or DELETE changes a table of a
// subscribed query (each subscription fires once). WAITFOR (RECEIVE ...) takes the messages off the queue.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;
using TSqlOnSqlite;

namespace SqlServerStandIn
{
    sealed class BrokerMessage
    {
        public string Type;
        public Guid Conversation;
        public string Body;
    }

    sealed class QueryNotifications
    {
        const string QueryNotificationType = "http://schemas.microsoft.com/SQL/Notifications/QueryNotification";

        sealed class Subscription
        {
            public string Database, Queue, Id;
            public HashSet<string> Tables;
        }

        readonly object _lock = new object();
        readonly Dictionary<string, Queue<BrokerMessage>> _queues = new Dictionary<string, Queue<BrokerMessage>>(StringComparer.OrdinalIgnoreCase);
        readonly List<Subscription> _subscriptions = new List<Subscription>();

        static string Unbracket(string name) { return name.Trim().TrimStart('[').TrimEnd(']'); }

        /// <summary>
        /// Runs the Service Broker statements SqlDependency sends (create its procedure, queue, service and dialog; wait
        /// for and end conversations; drop them again); false for any other batch. outputs receives @dialog_handle.
        /// </summary>
        public bool TryRun(string sql, IDictionary<string, object> parameters, TokenWriter w, bool rpc, Func<bool> cancelled, IDictionary<string, object> outputs)
        {
            Match m;
            if (Regex.IsMatch(sql, @"^\s*CREATE\s+PROCEDURE\s+\[SqlQueryNotificationStoredProcedure-", RegexOptions.IgnoreCase)) return true;
            if ((m = Regex.Match(sql, @"CREATE\s+QUEUE\s+(\[[^\]]+\])", RegexOptions.IgnoreCase)).Success)
            {
                lock (_lock) if (!_queues.ContainsKey(Unbracket(m.Groups[1].Value))) _queues[Unbracket(m.Groups[1].Value)] = new Queue<BrokerMessage>();
                if (sql.IndexOf("BEGIN DIALOG @dialog_handle", StringComparison.OrdinalIgnoreCase) >= 0) outputs["@dialog_handle"] = Guid.NewGuid();
                return true;
            }
            if ((m = Regex.Match(sql, @"DROP\s+QUEUE\s+(\[[^\]]+\])", RegexOptions.IgnoreCase)).Success)
            {
                lock (_lock)
                {
                    string queue = Unbracket(m.Groups[1].Value);
                    _queues.Remove(queue);
                    _subscriptions.RemoveAll(s => s.Queue.Equals(queue, StringComparison.OrdinalIgnoreCase));
                    Monitor.PulseAll(_lock);
                }
                return true;
            }
            if ((m = Regex.Match(sql, @"WAITFOR\s*\(\s*RECEIVE\s.*?\sFROM\s+(\[[^\]]+\])\s*\)\s*,\s*TIMEOUT\s+(@\w+|\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
            {
                string t = m.Groups[2].Value;
                int timeout = t.StartsWith("@") ? Convert.ToInt32(parameters[t]) : int.Parse(t);
                w.BrokerMessages(Receive(Unbracket(m.Groups[1].Value), timeout, cancelled), rpc);
                return true;
            }
            return false;
        }

        /// <summary>Waits up to timeoutMs for a message on the queue (null at the timeout, when cancelled or without the queue).</summary>
        BrokerMessage Receive(string queue, int timeoutMs, Func<bool> cancelled)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (_lock)
                while (true)
                {
                    Queue<BrokerMessage> q;
                    if (!_queues.TryGetValue(queue, out q)) return null;
                    if (q.Count > 0) return q.Dequeue();
                    if (DateTime.UtcNow >= until || cancelled()) return null;
                    Monitor.Wait(_lock, 200);
                }
        }

        /// <summary>A notification request (id, "service=QUEUE;local database=DB") made with a query: fires when its tables change.</summary>
        public void Subscribe(string database, string id, string options, string sql)
        {
            string queue = null;
            foreach (var part in options.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string key = part.Substring(0, eq).Trim(), value = part.Substring(eq + 1).Trim().Trim('"');
                if (key.Equals("service", StringComparison.OrdinalIgnoreCase)) queue = Unbracket(value);
                else if (key.Equals("local database", StringComparison.OrdinalIgnoreCase)) database = value;
            }
            if (queue == null) return;
            var tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var stmt in BatchParser.Parse(sql).OfType<SqlStmt>())
                tables.UnionWith(SqliteSession.TableNames(stmt.Toks.Where(x => x.Kind != TokKind.Blank).ToList()));
            lock (_lock) _subscriptions.Add(new Subscription { Database = database, Queue = queue, Id = id, Tables = tables });
        }

        /// <summary>A committed change of these tables: each subscription on one of them puts its message on its queue.</summary>
        public void Changed(string database, ICollection<string> tables)
        {
            lock (_lock)
            {
                foreach (var s in _subscriptions.Where(s => s.Database.Equals(database, StringComparison.OrdinalIgnoreCase) && s.Tables.Overlaps(tables)).ToList())
                {
                    _subscriptions.Remove(s);
                    Queue<BrokerMessage> q;
                    if (!_queues.TryGetValue(s.Queue, out q)) continue;
                    q.Enqueue(new BrokerMessage
                    {
                        Type = QueryNotificationType,
                        Conversation = Guid.NewGuid(),
                        Body = "<qn:QueryNotification xmlns:qn=\"" + QueryNotificationType + "\" id=\"1\" type=\"change\" source=\"data\" info=\"update\">"
                             + "<qn:Message>" + SecurityElement.Escape(s.Id) + "</qn:Message></qn:QueryNotification>"
                    });
                }
                Monitor.PulseAll(_lock);
            }
        }
    }
}
