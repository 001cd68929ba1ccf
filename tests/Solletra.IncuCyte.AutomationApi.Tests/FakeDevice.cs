/*
 * Serves a scripted device on a loopback port for tests. The constructor finds a free port, starts
 * an HttpListener there and begins an accept loop. Each OnRequest call re-arms the listener, maps
 * the request to a route key, logs it, and answers with the registered handler's status and body,
 * or with 404. Route, Api and ApiThrows register handlers while the loop runs on pool threads,
 * which is why both collections are concurrent; Dispose ends the loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.AutomationApi.Tests
{
    /// <summary>
    /// Plays the device's web site on a free local port: each route (path under /IncuCyteWS/, or
    /// "soap:Operation") answers through a handler given the request body; every request is logged.
    /// </summary>
    public sealed class FakeDevice : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Maps each route key to its handler, which gets the request body and returns the status
        /// code and body to send.
        /// </summary>
        private readonly ConcurrentDictionary<string, Func<string, Tuple<int, string>>> _routes = new ConcurrentDictionary<string, Func<string, Tuple<int, string>>>();
        private readonly ConcurrentQueue<Tuple<string, string>> _requests = new ConcurrentQueue<Tuple<string, string>>();

        public FakeDevice()
        {
            // Port 0 lets the system pick a free port; the probe is stopped so that the
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Descriptor = "localhost:" + port;
            _listener.Prefixes.Add("http://" + Descriptor + "/");
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public string Descriptor { get; }

        /// <summary>(route, body) of each request received, in order.</summary>
        public IList<Tuple<string, string>> Requests => _requests.ToList();

        public void Route(string route, Func<string, Tuple<int, string>> handler)
        {
            // The indexer replaces any earlier handler for the route, which lets a test change an
            // answer midway.
            _routes[route] = handler;
        }

        /// <summary>A Web API route answering a successful WebResponse carrying data.</summary>
        public void Api(string route, object data)
        {
            // The route key is the path after the site prefix, so Api("utils/connect", x) answers
            // requests whose key is api/utils/connect with x as Data.
            Route("api/" + route, body => Tuple.Create(200, JsonConvert.SerializeObject(new { Status = "Succeeded", Data = data })));
        }

        /// <summary>A Web API route whose call fails on the device with the given exception.</summary>
        public void ApiThrows(string route, Exception ex)
        {
            // Answered with HTTP 200: the failure travels in the Status field, together with the
            // exception's message and its type name.
            Route("api/" + route, body => Tuple.Create(200, JsonConvert.SerializeObject(new
            {
                Status = "Exception",
                ShortMessage = ex.Message,
                ExceptionTypeAssemblyQualifiedName = ex.GetType().AssemblyQualifiedName
            })));
        }

        public static string SoapEnvelope(string ns, string operation, string resultXml)
        {
            // resultXml is inserted unescaped. For example, operation "GetSearchVessel" gives a
            // GetSearchVesselResponse element holding GetSearchVesselResult in namespace ns.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + operation + "Response xmlns=\"" + ns + "\"><" + operation + "Result>" + resultXml + "</" + operation + "Result></"
                + operation + "Response></soap:Body></soap:Envelope>";
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                // Re-armed before this request is handled, so the next request can be accepted
                // meanwhile.
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                // Close in Dispose completes the pending accept, and EndGetContext then throws;
                // returning here without re-arming ends the loop.
                return;
            }

            var request = context.Request;
            var soapAction = request.Headers["SOAPAction"];
            // SOAP calls are keyed by the last segment of the SOAPAction header with its quotes
            // trimmed, so an action ending in "/AddArchiveEntry" becomes "soap:AddArchiveEntry".
            // Every other request is keyed by its path after the site prefix.
            var route = soapAction != null
                ? "soap:" + soapAction.Trim('"').Split('/').Last()
                : request.Url.AbsolutePath.Substring("/IncuCyteWS/".Length);
            string body;
            using (var reader = new StreamReader(request.InputStream))
            {
                body = reader.ReadToEnd();
            }
            // Logged before routing, so requests answered with 404 also appear in Requests.
            _requests.Enqueue(Tuple.Create(route, body));

            var answer = _routes.TryGetValue(route, out var handler) ? handler(body) : Tuple.Create(404, "");
            var bytes = Encoding.UTF8.GetBytes(answer.Item2);
            context.Response.StatusCode = answer.Item1;
            context.Response.ContentType = route.StartsWith("soap:") ? "text/xml; charset=utf-8" : "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
