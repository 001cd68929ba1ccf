/*
 * Serves the panel's HTTP calls from an HttpListener on a free loopback port. Tests register
 * replies by path or by SOAP operation, and every request is logged as its method plus its path or
 * operation. Replies live in a concurrent dictionary, so tests can replace them while the listener
 * thread reads them; the last reply set for a key wins.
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

namespace FrontPanel.Tests
{
    /// <summary>
    /// A tiny local stand-in for the device's web site under /incucytews/: answers set per path (JSON) or
    /// per SOAP operation of standard.asmx, and a log of the requests it received.
    /// </summary>
    public sealed class Site : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, Tuple<int, string, byte[]>> _answers = new ConcurrentDictionary<string, Tuple<int, string, byte[]>>();
        private readonly ConcurrentQueue<string> _requests = new ConcurrentQueue<string>();

        public Site()
        {
            // Binding to port 0 lets the system pick a free port, which is released and then given
            // to the HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Authority = "localhost:" + port;
            _listener.Prefixes.Add("http://" + Authority + "/");
            _listener.Start();
            // Only one request is awaited at a time; OnRequest arms the listener again before
            // handling each one.
            _listener.BeginGetContext(OnRequest, null);
        }

        public string Authority { get; }

        /// <summary>
        /// Returns a snapshot, so callers can count or search it while new requests keep arriving.
        /// </summary>
        public IEnumerable<string> Requests => _requests.ToArray();

        public void Json(string path, object value, int status = 200)
        {
            Answer(path, status, "application/json", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));
        }

        public void Answer(string path, int status, string contentType, byte[] body)
        {
            // JSON replies are keyed by the full path under the site prefix, matching the
            // PathAndQuery of incoming requests, so a query string must be part of path.
            _answers["/incucytews/" + path] = Tuple.Create(status, contentType, body);
        }

        /// <summary>
        /// The reply of a standard.asmx operation: the inner XML of its Result element.
        /// </summary>
        public void Soap(string operation, string resultXml)
        {
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + operation + "Response xmlns=\"http://alviro.com/IncuCyteWS/\"><" + operation + "Result>" + resultXml + "</" + operation + "Result></"
                + operation + "Response></soap:Body></soap:Envelope>";
            // SOAP replies are keyed by operation alone, since every such call posts to the same
            // endpoint.
            _answers["soap:" + operation] = Tuple.Create(200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(envelope));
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
                context = _listener.EndGetContext(result);
                // Arming the listener again before replying lets the next request be accepted
                // meanwhile; once the listener is closed, EndGetContext throws and the loop ends
                // here.
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }

            var request = context.Request;
            var key = request.Url.PathAndQuery;
            var soapAction = request.Headers["SOAPAction"];
            if (request.HttpMethod == "POST" && soapAction != null)
            {
                // The SOAPAction header is a quoted URI ending in the operation, so its last
                // segment after '/' is the operation name, e.g. ".../GetDeviceActivity" gives
                // soap:GetDeviceActivity.
                key = "soap:" + soapAction.Trim('"').Split('/').Last();
            }
            using (var reader = new StreamReader(request.InputStream))
            {
                reader.ReadToEnd();
            }
            _requests.Enqueue(request.HttpMethod + " " + (key.StartsWith("soap:") ? key : request.Url.PathAndQuery));

            // An unregistered key gets a 404 on GET, except for standard.asmx itself; an
            // unregistered POST, PUT or DELETE gets an empty 200, so actions succeed unless a test
            // sets an answer.
            var answer = _answers.TryGetValue(key, out var found) ? found
                : request.HttpMethod == "GET" && key != "/incucytews/standard.asmx" ? Tuple.Create(404, "text/plain", new byte[0])
                : Tuple.Create(200, "text/plain", new byte[0]);
            context.Response.StatusCode = answer.Item1;
            context.Response.ContentType = answer.Item2;
            context.Response.ContentLength64 = answer.Item3.Length;
            context.Response.OutputStream.Write(answer.Item3, 0, answer.Item3.Length);
            context.Response.Close();
        }
    }
}
