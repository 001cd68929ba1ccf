/*
 * Serves a device over HTTP on a loopback port for a client session. The constructor first makes
 * sure DeviceSite is set up, then picks a free port and starts an HttpListener. Its callback
 * re-arms itself before it handles each request, so further requests can arrive meanwhile. A
 * request carrying a SOAPAction header runs the matching Standard method by reflection and is
 * answered in a SOAP envelope. Otherwise a path registered through Api gets its controller
 * result's Content as JSON. Any other path is looked up as a file under the device folders, and a
 * request that matches nothing gets a 404.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web.Http;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The device site over HTTP on a free loopback port, for a client session: Standard.asmx's web
    /// methods answered by the site's Standard class (arguments and answer written as the service's
    /// XML serializer writes them), the Web API routes a test maps to the site's controllers, and
    /// the device's web share (Cal/, Images/, ...) from the D:\SolletraFiles folders of DeviceSite.
    /// </summary>
    internal sealed class SiteHost : IDisposable
    {
        private const string Ns = "http://alviro.com/IncuCyteWS/";
        /// <summary>
        /// Maps a URL prefix to a folder under SolletraFiles, and only Images/ is renamed:
        /// Images/a/b.png is read from SolletraFiles/ScanData/a/b.png.
        /// </summary>
        private static readonly Dictionary<string, string> Shares = new Dictionary<string, string>
        {
            { "Images/", "ScanData/" }, { "ImageStacks/", "ImageStacks/" }, { "Jobs/", "Jobs/" }, { "PlateMaps/", "PlateMaps/" }, { "Util/", "Util/" }, { "Cal/", "Cal/" },
        };
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<string, IHttpActionResult>> _routes = new Dictionary<string, Func<string, IHttpActionResult>>();

        public SiteHost()
        {
            DeviceSite.Start();
            // Binding port 0 lets the operating system choose a free port. The probe is stopped so
            // that HttpListener can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Descriptor = "localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add("http://" + Descriptor + "/");
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public string Descriptor { get; }

        /// <summary>The route api/ROUTE, answered by a site controller given the request's JSON body.</summary>
        public void Api(string route, Func<string, IHttpActionResult> controllerCall)
        {
            // The key must equal the request path after /IncuCyteWS/ exactly, with no query
            // string. Registering the same route again replaces the earlier call.
            _routes["api/" + route] = controllerCall;
        }

        public void Dispose()
        {
            // After Close, a pending accept ends with EndGetContext throwing, and OnRequest
            // catches that and returns.
            _listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                // Re-arming before the request is handled keeps the listener accepting while this
                // request is answered.
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }
            // Every request path must begin with /IncuCyteWS/, because a shorter path throws here
            // and that request gets no response.
            string path = context.Request.Url.AbsolutePath.Substring("/IncuCyteWS/".Length);
            string body;
            using (var reader = new StreamReader(context.Request.InputStream))
                body = reader.ReadToEnd();
            byte[] answer = null;
            string soapAction = context.Request.Headers["SOAPAction"];
            if (soapAction != null)
            {
                // The quotes are trimmed and the last segment after a slash is taken, so a header
                // "\"x/y/GetUser\"" selects the GetUser operation.
                answer = Encoding.UTF8.GetBytes(Soap(soapAction.Trim('"').Split('/').Last(), body));
                context.Response.ContentType = "text/xml; charset=utf-8";
            }
            else if (_routes.TryGetValue(path, out var call))
            {
                var reply = call(body);
                // Content is read by reflection so that any generic content result works. A result
                // type without a Content property fails here.
                object content = reply.GetType().GetProperty("Content").GetValue(reply);
                answer = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(content));
                context.Response.ContentType = "application/json; charset=utf-8";
            }
            else
            {
                // When no prefix matches, FirstOrDefault returns a default pair whose Key is null,
                // and that path then gets a 404.
                var share = Shares.FirstOrDefault(s => path.StartsWith(s.Key));
                string file = share.Key == null ? null : Path.Combine(Environment.CurrentDirectory, "D:", "SolletraFiles", share.Value + path.Substring(share.Key.Length));
                if (file != null && File.Exists(file))
                    answer = File.ReadAllBytes(file);
            }
            context.Response.StatusCode = answer == null ? 404 : 200;
            if (answer != null)
                context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        private static string Soap(string operation, string body)
        {
            // Operations are looked up by name only, so an overloaded Standard method name would
            // make GetMethod throw.
            var method = typeof(Standard).GetMethod(operation);
            // The body must hold exactly one element named after the operation in the service
            // namespace.
            var call = XDocument.Parse(body).Descendants(XName.Get(operation, Ns)).Single();
            var args = method.GetParameters().Select(p =>
            {
                var element = call.Element(XName.Get(p.Name, Ns));
                if (element == null)
                    return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
                using (var reader = element.CreateReader())
                    return new XmlSerializer(p.ParameterType, new XmlRootAttribute(p.Name) { Namespace = Ns }).Deserialize(reader);
            }).ToArray();
            object value = method.Invoke(new Standard(), args);
            var xml = new StringBuilder();
            // The XML declaration is left out because the result is embedded in an envelope that
            // has its own declaration.
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(method.ReturnType, new XmlRootAttribute(operation + "Result") { Namespace = Ns }).Serialize(writer, value);
            // GetUser is answered as GetUserResponse wrapping GetUserResult, both in the service
            // namespace.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + operation + "Response xmlns=\"" + Ns + "\">" + xml + "</" + operation + "Response></soap:Body></soap:Envelope>";
        }
    }
}
