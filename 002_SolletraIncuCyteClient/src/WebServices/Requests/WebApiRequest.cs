using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Solletra.Commands;
using Solletra.IncuCyte.Client.Services.Requests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Services;
using Solletra.IO;
using WebApiFormat = Solletra.IncuCyte.Client.Services.Requests.WebApiRequestHandler.WebApiFormat;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// One named Web API route, api/{RoutePrefix}/{RouteSuffix}, posted to the device named by
    /// DeviceDescriptor. Subclasses name the route by RouteSuffix or by its older spelling
    /// RouteSuffex; either serves.
    /// </summary>
    public abstract class WebApiRequest : IDisposable
    {
        protected WebApiRequest()
            : this(Properties.Settings.Default.Solletra_IncuCyte_Client_WebApi)
        {
        }

        protected WebApiRequest(string baseUrl)
        {
            BaseUrl = baseUrl;
        }

        public string BaseUrl { get; private set; }

        public string DeviceDescriptor { get; set; }

        public virtual string RoutePrefix
        {
            get { return null; }
        }

        public virtual string RouteSuffix
        {
            get { return RouteSuffex; }
        }

        public virtual string RouteSuffex
        {
            get { return null; }
        }

        public string Route
        {
            get { return string.IsNullOrEmpty(RoutePrefix) ? RouteSuffix : RoutePrefix + "/" + RouteSuffix; }
        }

        public string RequestUrl
        {
            get { return IncuCyteDeviceUri.CorrectServiceUrl(BaseUrl, DeviceDescriptor) + "api/" + Route; }
        }

        /// <summary>
        /// Posts parm and returns the response's Data. An expired or nearly expired token is first
        /// replaced by tokenRetriever's; the call is retried by retrySpec (default: the
        /// library's), a refused login or a failure the device reports is thrown at once.
        /// </summary>
        public T Do<T>(AuthorizationInfo authInfo = null,
                       Func<AuthorizationInfo> tokenRetriever = null,
                       object parm = null,
                       int timeout = 120,
                       WebApiFormat format = WebApiFormat.Json,
                       RetrySpec retrySpec = null)
        {
            SnAssert.NotNullOrWhiteSpace(DeviceDescriptor);
            if (authInfo != null && authInfo.IsExpiredOrIsExpiringSoon && tokenRetriever != null)
            {
                authInfo = tokenRetriever();
            }

            var command = new WebApiCommand<T>(this, authInfo, parm, timeout, format);
            new WebApiRetryingCommandExecuter(command, retrySpec ?? SolletraConstants.RetrySpecDefault).Execute();
            return command.Result;
        }

        public void Dispose()
        {
        }

        private class WebApiCommand<T> : ISnCommand
        {
            private readonly WebApiRequest Request;
            private readonly AuthorizationInfo AuthInfo;
            private readonly object Parm;
            private readonly int Timeout;
            private readonly WebApiFormat Format;

            public WebApiCommand(WebApiRequest request, AuthorizationInfo authInfo, object parm, int timeout, WebApiFormat format)
            {
                Request = request;
                AuthInfo = authInfo;
                Parm = parm;
                Timeout = timeout;
                Format = format;
            }

            public string DebugDescription
            {
                get { return Request.RequestUrl; }
            }

            public T Result { get; private set; }

            public void Execute()
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(Timeout) })
                using (var message = new HttpRequestMessage(HttpMethod.Post, Request.RequestUrl))
                {
                    message.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(WebApiRequestHandler.MediaTypeOf(Format)));
                    if (AuthInfo != null && !string.IsNullOrEmpty(AuthInfo.Token))
                    {
                        message.Headers.Authorization = new AuthenticationHeaderValue("Bearer", AuthInfo.Token);
                    }
                    message.Content = new ObjectContent(Parm?.GetType() ?? typeof(object), Parm, WebApiRequestHandler.FormatterOf(Format));
                    using (var response = client.SendAsync(message).GetAwaiter().GetResult())
                    {
                        // A request wanting no reply reads the device's plain WebResponse: the device names the
                        // response's type (SnJson), which a WebResponse<object> does not take.
                        if (typeof(T) == typeof(object))
                            WebApiRequestHandler.ReadResponse<WebResponse>(response).GetAwaiter().GetResult();
                        else
                            Result = WebApiRequestHandler.ReadResponse<WebResponse<T>>(response).GetAwaiter().GetResult().Data;
                    }
                }
            }
        }

        /// <summary>
        /// A refused login or a failure the device itself reports does not change on a retry.
        /// </summary>
        private class WebApiRetryingCommandExecuter : RetryingCommandExecuter
        {
            public WebApiRetryingCommandExecuter(ISnCommand command, IReadOnlyRetrySpec retrySpec)
                : base(command, retrySpec)
            {
            }

            protected override bool AbortRetries(Exception ex)
            {
                return ex is UnauthorizedAccessException || !(ex is System.Net.WebException || ex is HttpRequestException || ex is System.Threading.Tasks.TaskCanceledException);
            }
        }
    }
}

namespace Solletra.IncuCyte.Client.Services.Requests
{
    /// <summary>
    /// Stands for "no parameters" in a request that takes none.
    /// </summary>
    public sealed class NullWebApiRequestParams
    {
    }
}
