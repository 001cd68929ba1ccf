/*
 * Sends one HTTP request per call to a device's Web API and turns the reply into a WebResponse,
 * throwing on HTTP errors and on failures the device reports. The public Perform methods only
 * choose the HTTP method, route and formats, and all of them go through Send. Send builds the full
 * URL from the device descriptor, adds the Accept header and an optional bearer header, and passes
 * the reply to ReadResponse. DeviceDescriptor is fixed at construction, while AuthInfo and
 * Timeout_s can change between calls and are read afresh each time.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.WebServices;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Services;

namespace Solletra.IncuCyte.Client.Services.Requests
{
    /// <summary>
    /// Sends Web API calls to one device's "api/" routes and returns the WebResponse, throwing when
    /// the device reports a failure.
    /// </summary>
    public class WebApiRequestHandler
    {
        public enum WebApiFormat
        {
            Json,
            Bson
        }

        public WebApiRequestHandler(string deviceDescriptor)
            : this(deviceDescriptor, null)
        {
        }

        public WebApiRequestHandler(string deviceDescriptor, AuthorizationInfo authInfo)
        {
            // A null, empty or whitespace descriptor is rejected because every URL this handler
            // builds is derived from it.
            SnAssert.NotNullOrWhiteSpace(deviceDescriptor);
            DeviceDescriptor = deviceDescriptor;
            AuthInfo = authInfo;
        }

        public string DeviceDescriptor { get; private set; }

        public AuthorizationInfo AuthInfo { get; set; }

        /// <summary>
        /// The value is in seconds. Each call creates its own HttpClient with this timeout, so a
        /// change takes effect on the next call.
        /// </summary>
        public int Timeout_s { get; set; } = 120;

        /// <summary>
        /// The device's Web API root, e.g. http://S3-00010/IncuCyteWS/api/.
        /// </summary>
        public string ApiBaseUrl
        {
            get { return ApiBaseUrlFor(DeviceDescriptor); }
        }

        public static string ApiBaseUrlFor(string deviceDescriptor)
        {
            // "api/" is appended with no separator, and Send then appends the route directly, so a
            // route must not begin with a slash.
            return IncuCyteDeviceUri.CorrectServiceUrl(Properties.Settings.Default.Solletra_IncuCyte_Client_WebApi, deviceDescriptor) + "api/";
        }

        /// <summary>
        /// A parameter is added to the route as its last segment.
        /// </summary>
        public Task<WebResponse<T>> PerformGet<T>(string route, object parm, WebApiFormat receiveFormat = WebApiFormat.Json)
        {
            // The parameter is formatted with the invariant culture, so 2.5 becomes "2.5" on any
            // machine, and is then escaped so that a "/" inside it cannot split the route. For
            // example, route "Jobs" with 7 gives "Jobs/7". A null parameter converts to an empty
            // string and leaves a trailing slash. The JSON send format passed along goes unused
            // because a GET has no body.
            return Send<WebResponse<T>>(HttpMethod.Get, route + "/" + Uri.EscapeDataString(Convert.ToString(parm, System.Globalization.CultureInfo.InvariantCulture)), null, WebApiFormat.Json, receiveFormat);
        }

        public Task<WebResponse<T>> PerformGetAll<T>(string route, WebApiFormat receiveFormat = WebApiFormat.Json)
        {
            return Send<WebResponse<T>>(HttpMethod.Get, route, null, WebApiFormat.Json, receiveFormat);
        }

        public Task<WebResponse<T>> PerformPost<T>(string route)
        {
            // Posts with no body, but Send still attaches content, typed as object with a null
            // value.
            return Send<WebResponse<T>>(HttpMethod.Post, route, null, WebApiFormat.Json, WebApiFormat.Json);
        }

        public Task<WebResponse<T>> PerformPost<T>(string route, object body, WebApiFormat sendFormat = WebApiFormat.Json, WebApiFormat receiveFormat = WebApiFormat.Json)
        {
            return Send<WebResponse<T>>(HttpMethod.Post, route, body, sendFormat, receiveFormat);
        }

        public Task<WebResponse> PerformPost(string route, object body, WebApiFormat sendFormat = WebApiFormat.Json)
        {
            return Send<WebResponse>(HttpMethod.Post, route, body, sendFormat, WebApiFormat.Json);
        }

        private async Task<TResponse> Send<TResponse>(HttpMethod method, string route, object body, WebApiFormat sendFormat, WebApiFormat receiveFormat)
            where TResponse : WebResponse
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(Timeout_s) })
            using (var request = new HttpRequestMessage(method, ApiBaseUrl + route))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(MediaTypeOf(receiveFormat)));
                if (AuthInfo != null && !string.IsNullOrEmpty(AuthInfo.Token))
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", AuthInfo.Token);
                }
                if (method == HttpMethod.Post)
                {
                    // The body's runtime type drives serialization, so the members of a derived
                    // type are written; a null body falls back to typeof(object).
                    request.Content = new ObjectContent(body?.GetType() ?? typeof(object), body, FormatterOf(sendFormat));
                }
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context, so a caller that blocks on the task from a UI thread does not deadlock.
                using (var response = await client.SendAsync(request).ConfigureAwait(false))
                {
                    return await ReadResponse<TResponse>(response).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// A refused login (401) becomes UnauthorizedAccessException; any other HTTP error a
        /// WebException carrying the status; a failure the device reports in the body is thrown by
        /// IcWebServicesResponseSuccessAsserter.
        /// </summary>
        internal static async Task<TResponse> ReadResponse<TResponse>(HttpResponseMessage response)
            where TResponse : WebResponse
        {
            // 401 is tested first because IsSuccessStatusCode is also false for it, and it has to
            // become UnauthorizedAccessException rather than WebException.
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                throw new UnauthorizedAccessException("The device refused the request: " + response.ReasonPhrase);
            }
            if (!response.IsSuccessStatusCode)
            {
                throw new System.Net.WebException($"{response.RequestMessage?.RequestUri}: {(int)response.StatusCode} {response.ReasonPhrase}", System.Net.WebExceptionStatus.ProtocolError);
            }
            // ReadAsAsync picks between the JSON and BSON formatters by the reply's content type,
            // so a reply in either form is read whatever the Accept header asked for.
            var result = await response.Content.ReadAsAsync<TResponse>(AllFormatters).ConfigureAwait(false);
            new IcWebServicesResponseSuccessAsserter().AssertSuccess(result);
            return result;
        }

        internal static string MediaTypeOf(WebApiFormat format)
        {
            return format == WebApiFormat.Bson ? "application/bson" : "application/json";
        }

        internal static MediaTypeFormatter FormatterOf(WebApiFormat format)
        {
            return format == WebApiFormat.Bson ? (MediaTypeFormatter)new BsonMediaTypeFormatter() : Json();
        }

        private static IEnumerable<MediaTypeFormatter> AllFormatters
        {
            get { return new MediaTypeFormatter[] { Json(), new BsonMediaTypeFormatter() }; }
        }

        /// <summary>
        /// JSON that names each object's type, as the device writes it (SnJson), so a definition,
        /// job or task result arrives as its job type's own state class.
        /// </summary>
        private static JsonMediaTypeFormatter Json()
        {
            var json = new JsonMediaTypeFormatter();
            Solletra.RootNamespaceTypes.SnJson.SetSerializerSettingsDefaultsForWebApiResponse(json.SerializerSettings);
            return json;
        }
    }

    /// <summary>
    /// Base of the client-side Web API request groups.
    /// </summary>
    public abstract class RequestBase
    {
        protected RequestBase(WebApiRequestHandler requestHandler)
        {
            SnAssert.NotNull(requestHandler);
            RequestHandler = requestHandler;
        }

        protected WebApiRequestHandler RequestHandler { get; private set; }
    }
}
