/*
 * Wraps a single int as the Value property of a JSON request body. The private constructor serves
 * Json.NET.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests.SinglePrimitive
{
    using Newtonsoft.Json;

    [JsonObject]
    public class Int32ValueReqParams
    {
        [JsonConstructor]
        private Int32ValueReqParams()
        {
        }

        public Int32ValueReqParams(int value)
        {
            Value = value;
        }

        [JsonProperty]
        public int Value { get; private set; }
    }
}
