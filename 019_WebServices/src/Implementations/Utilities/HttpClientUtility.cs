using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Core.OutputLoggers;
using Newtonsoft.Json;


namespace WebServices.Implementations.Utilities
{
    public static class HttpClientUtility
    {
        /// <summary>
        /// Every call builds a new handler and client, so settings such as the timeout never leak
        /// between requests.
        /// </summary>
        public static HttpClient GetHttpClient(int timeoutInSeconds = 30)
        {
#pragma warning disable RCS1118
            // Not being disposed of since it gets passed to a wrapper
            var handler = new HttpClientHandler();
#pragma warning restore RCS1118

            return new HttpClient(handler)
            {
                Timeout = TimeSpan.FromSeconds(timeoutInSeconds)
            };

        }

        /// <summary>
        /// Makes an HTTP GET request to a specified URI asynchronously
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="requestUri"></param>
        /// <param name="timeoutInSeconds"></param>
        /// <returns>Deserialized object from http response content</returns>
        public static async Task<T> GetObjectFromServer<T>(string requestUri, int timeoutInSeconds = 30) where T : new()
        {
            try
            {
                // GetStringAsync throws on a non-success status, so failures reach the catch
                // below.
                var result = await GetHttpClient(timeoutInSeconds).GetStringAsync(requestUri);

                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (Exception ex)
            {
                BasicLogger.LogException(ex, "ServiceException");

                // Reading Result of a faulted task rethrows the logged exception wrapped in an
                // AggregateException.
                var taskSource = new TaskCompletionSource<T>();
                taskSource.SetException(ex);

                return taskSource.Task.Result;
            }

        }

        public static HttpContent GetJsonContentForObject(object dto)
        {
            return new StringContent(JsonConvert.SerializeObject(dto), Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Makes an asynchronous HTTP POST request to the server
        /// </summary>
        /// <param name="requestUri"></param>
        /// <param name="dto"></param>
        /// <param name="timeoutInSeconds"></param>
        /// <returns></returns>
        public static async Task PostAndEnsureSuccessAsync(string requestUri, object dto, int timeoutInSeconds = 30)
        {
            await GetHttpClient(timeoutInSeconds)
                .PostAsync(requestUri, GetJsonContentForObject(dto))
                .ContinueWith(r => r.Result.EnsureSuccessStatusCode());
        }

        /// <summary>
        /// Makes an asynchronous HTTP PUT request to the server
        /// </summary>
        /// <param name="requestUri"></param>
        /// <param name="dto"></param>
        /// <param name="timeoutInSeconds"></param>
        /// <returns></returns>
        public static async Task PutAndEnsureSuccessAsync(string requestUri, object dto, int timeoutInSeconds = 30)
        {
            await GetHttpClient(timeoutInSeconds)
                .PutAsync(requestUri, GetJsonContentForObject(dto))
                .ContinueWith(r => r.Result.EnsureSuccessStatusCode());
        }
    }
}
