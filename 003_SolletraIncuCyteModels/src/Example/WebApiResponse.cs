/*
 * Holds a success flag and message for web API replies, with a generic variant adding a typed Data
 * payload.
 */
namespace Solletra.IncuCyte.Models.Example
{
    public class WebApiResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
    public class WebApiResponse<T> : WebApiResponse
    {
        public T Data { get; set; }
    }
}
