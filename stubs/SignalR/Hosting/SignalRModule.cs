// Stand-in for the ASP.NET SignalR 2 server (Microsoft.AspNet.SignalR.Core, SystemWeb host): the /signalr
// endpoint of the site. negotiate, connect, start, send, poll, reconnect and abort, over the longPolling and
// serverSentEvents transports that the SignalR 2 .NET client falls back to when web sockets are not offered.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNet.SignalR.Hosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

[assembly: PreApplicationStartMethod(typeof(SignalRModule), nameof(SignalRModule.Register))]

namespace Microsoft.AspNet.SignalR.Hosting
{
    /// <summary>
    /// Hands every request under ~/signalr/ to <see cref="SignalRHandler"/>. It registers itself when
    /// the application starts, as the server does under System.Web, so Web.config needs no entry.
    /// </summary>
    public sealed class SignalRModule : IHttpModule
    {
        public const string Path = "~/signalr/";

        /// <summary>
        /// This stub registers its module at application start, so it serves ~/signalr/ in any site
        /// that loads it; the real SignalR 2 server maps this path only when the application's OWIN
        /// startup calls MapSignalR.
        /// </summary>
        public static void Register()
        {
            HttpApplication.RegisterModule(typeof(SignalRModule));
        }

        public void Init(HttpApplication application)
        {
            application.PostResolveRequestCache += (sender, e) =>
            {
                var context = ((HttpApplication)sender).Context;
                if (context.Request.AppRelativeCurrentExecutionFilePath.StartsWith(Path, StringComparison.OrdinalIgnoreCase))
                    context.RemapHandler(new SignalRHandler());
            };
        }

        public void Dispose()
        {
        }
    }

    public sealed class SignalRHandler : HttpTaskAsyncHandler
    {
        private const string ProtocolVersion = "2.1";
        private const string LongPolling = "longPolling";
        private const string ServerSentEvents = "serverSentEvents";

        public override async Task ProcessRequestAsync(HttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var verb = request.AppRelativeCurrentExecutionFilePath.Substring(SignalRModule.Path.Length).Trim('/').ToLowerInvariant();
            NameValueCollection form = null;
            Func<string, string> parameter = name => request.QueryString[name] ?? (form ?? (form = ReadForm(request)))[name];
            try
            {
                if (verb == "negotiate")
                {
                    Negotiate(context, parameter("connectionData"));
                    return;
                }
                // A ping request carries no connection token, so it gets a 403 here; the real
                // server answers it with {"Response":"pong"}.
                var connection = Connections.Find(parameter("connectionToken"));
                if (connection == null)
                {
                    Fail(response, 403, "Unrecognized connection token.");
                    return;
                }
                var transport = parameter("transport");
                // Only long polling and server-sent events are served here; the real server also
                // accepts the webSockets and foreverFrame transports.
                if (transport != LongPolling && transport != ServerSentEvents)
                {
                    Fail(response, 400, "Unsupported transport '" + transport + "'.");
                    return;
                }
                switch (verb)
                {
                    case "send":
                        WriteJson(response, await HubDispatcher.Invoke(connection, new NameValueCollection(request.QueryString), parameter("data")).ConfigureAwait(false));
                        break;
                    case "start":
                        WriteJson(response, new JObject { ["Response"] = "started" });
                        break;
                    case "abort":
                        await Connections.Remove(connection, true).ConfigureAwait(false);
                        break;
                    case "connect":
                    case "reconnect":
                    case "poll":
                        await Receive(context, connection, verb, transport, parameter("messageId")).ConfigureAwait(false);
                        break;
                    default:
                        Fail(response, 404, "Unknown SignalR request '" + verb + "'.");
                        break;
                }
            }
            catch (Exception e)
            {
                Fail(response, 500, e.Message);
            }
        }

        /// <summary>
        /// Checks the hubs the client names in connectionData ([{"Name": hub}, ...]) and opens a connection
        /// for them; the client sends its token with every later request.
        /// </summary>
        private static void Negotiate(HttpContext context, string connectionData)
        {
            var hubs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var entry in JArray.Parse(string.IsNullOrEmpty(connectionData) ? "[]" : connectionData))
            {
                var name = (string)entry["Name"];
                var hubType = HubCatalog.Find(name);
                if (hubType == null)
                    throw new InvalidOperationException("'" + name + "' Hub could not be resolved.");
                hubs[HubCatalog.NameOf(hubType)] = name;
            }
            var connection = Connections.Add(hubs);
            WriteJson(context.Response, new JObject
            {
                ["Url"] = VirtualPathUtility.ToAbsolute(SignalRModule.Path).TrimEnd('/'),
                ["ConnectionToken"] = connection.Token,
                ["ConnectionId"] = connection.Id,
                ["KeepAliveTimeout"] = Connections.KeepAliveTimeout.TotalSeconds,
                ["DisconnectTimeout"] = Connections.DisconnectTimeout.TotalSeconds,
                ["ConnectionTimeout"] = Connections.ConnectionTimeout.TotalSeconds,
                ["TryWebSockets"] = false,
                ["ProtocolVersion"] = ProtocolVersion,
                ["TransportConnectTimeout"] = 5.0,
                ["LongPollDelay"] = 0.0
            });
        }

        /// <summary>
        /// connect raises OnConnected and reconnect OnReconnected on the connection's hubs. Long polling
        /// then answers at once for connect ("S": 1, initialized) and reconnect, and a poll waits up to the
        /// connection timeout for messages; server-sent events keep one stream open, write "initialized",
        /// then each batch (the first after connect with "S": 1), or a keep-alive {}, as it comes.
        /// </summary>
        private static async Task Receive(HttpContext context, Connection connection, string verb, string transport, string messageId)
        {
            Interlocked.Increment(ref connection.Active);
            try
            {
                if (verb == "connect")
                {
                    messageId = connection.Cursor;
                    if (!connection.Connected)
                    {
                        connection.Query = new NameValueCollection(context.Request.QueryString);
                        connection.Connected = true;
                        await HubDispatcher.Raise(connection, hub => hub.OnConnected()).ConfigureAwait(false);
                    }
                }
                else if (verb == "reconnect")
                {
                    await HubDispatcher.Raise(connection, hub => hub.OnReconnected()).ConfigureAwait(false);
                }

                if (transport == ServerSentEvents)
                {
                    await Stream(context.Response, connection, messageId, verb == "connect").ConfigureAwait(false);
                    return;
                }
                var batch = await connection.Receive(messageId, verb == "poll" ? Connections.ConnectionTimeout : TimeSpan.Zero).ConfigureAwait(false);
                if (verb == "connect")
                    batch["S"] = 1;
                WriteJson(context.Response, batch);
            }
            finally
            {
                connection.LastSeen = DateTime.UtcNow;
                Interlocked.Decrement(ref connection.Active);
            }
        }

        private static async Task Stream(HttpResponse response, Connection connection, string cursor, bool connect)
        {
            response.ContentType = "text/event-stream";
            response.BufferOutput = false;
            response.Write("data: initialized\n\n");
            response.Flush();
            var first = true;
            while (!connection.Ended && response.IsClientConnected)
            {
                var batch = await connection.Receive(cursor, first ? TimeSpan.Zero : Connections.KeepAlive).ConfigureAwait(false);
                if (first && connect)
                    batch["S"] = 1;
                first = false;
                var empty = !batch["M"].HasValues && batch["G"] == null && batch["D"] == null && batch["S"] == null;
                cursor = (string)batch["C"];
                response.Write("data: " + (empty ? "{}" : batch.ToString(Formatting.None)) + "\n\n");
                response.Flush();
            }
        }

        /// <summary>The client posts "data=..." form-encoded but without a form content type.</summary>
        private static NameValueCollection ReadForm(HttpRequest request)
        {
            if (request.ContentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                return request.Form;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                return HttpUtility.ParseQueryString(reader.ReadToEnd());
        }

        private static void WriteJson(HttpResponse response, JObject value)
        {
            response.ContentType = "application/json";
            response.Write(value.ToString(Formatting.None));
        }

        private static void Fail(HttpResponse response, int status, string message)
        {
            response.StatusCode = status;
            response.ContentType = "text/plain";
            response.Write(message);
        }
    }
}
